using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Text;
using NORSAVAN.PropCodeValueDataEntity.Properties;

namespace NORSAVAN.PropCodeValueDataEntity
{
    /// <summary>
    ///Property/Code Value (2) Business Object  PropCodeValue
    /// </summary>
    [DataContract]
    public class PropCodeValueEntity : AB_BusinessObjectEntityBase 
    {
		static AB_EntityInfo _EntityInfo;
        static PropCodeValueEntity()
        {
			IsSelectedProperty = am_CreatePropertyMetaData<Boolean>("IsSelected", string.Empty,false);
			PropertyCodeValueIDProperty = am_CreatePropertyMetaData<Int32>("PropertyCodeValueID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROPERTYCODEVALUEID, 0);
			PropertyCodeTableIDProperty = am_CreatePropertyMetaData<Int32?>("PropertyCodeTableID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROPERTYCODETABLEID, default(Int32?));
			ValueProperty = am_CreatePropertyMetaData<String>("Value", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VALUE, default(String));
			DescriptionProperty = am_CreatePropertyMetaData<String>("Description", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, default(String));
			DefaultDisplaySequenceProperty = am_CreatePropertyMetaData<Int32?>("DefaultDisplaySequence", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DEFAULTDISPLAYSEQUENCE, default(Int32?));
			ActiveProperty = am_CreatePropertyMetaData<Boolean?>("Active", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVE, true);
			ActiveChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("ActiveChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, DateTime.Today);
			CodeProperty = am_CreatePropertyMetaData<String>("Code", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CODE, default(String));
			CreateUserProperty = am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, default(String));
			CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, default(DateTime?));
			CreateTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, default(TimeSpan?));
			CreateJobProperty = am_CreatePropertyMetaData<String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, default(String));
			CreateJobNumberProperty = am_CreatePropertyMetaData<String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, default(String));
			CreateSystemUserProperty = am_CreatePropertyMetaData<String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, default(String));
			LastChangeUserProperty = am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, default(String));
			LastChangeDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, default(DateTime?));
			LastChangeTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, default(TimeSpan?));
			LastChangeJobProperty = am_CreatePropertyMetaData<String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, default(String));
			LastChangeJobNumberProperty = am_CreatePropertyMetaData<String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, default(String));
			LastChangeSystemUserProperty = am_CreatePropertyMetaData<String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, default(String));
			DeleteFlagProperty = am_CreatePropertyMetaData<String>("DeleteFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEFLAG, "A");
			DeleteUserProperty = am_CreatePropertyMetaData<String>("DeleteUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEUSER, default(String));
			DeleteDateProperty = am_CreatePropertyMetaData<DateTime?>("DeleteDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDATE, default(DateTime?));
			DeleteTimeProperty = am_CreatePropertyMetaData<TimeSpan?>("DeleteTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETETIME, default(TimeSpan?));
			DeleteJobProperty = am_CreatePropertyMetaData<String>("DeleteJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEJOB, default(String));
			DeleteJobNumberProperty = am_CreatePropertyMetaData<String>("DeleteJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEJOBNUMBER, default(String));
			DeleteSystemUserProperty = am_CreatePropertyMetaData<String>("DeleteSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETESYSTEMUSER, default(String));
			PropertyCodeTableProperty = am_CreatePropertyMetaData<String>("PropertyCodeTable", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROPERTYCODETABLE, default(String));
			PropertyCodeTableDescriptionProperty = am_CreatePropertyMetaData<String>("PropertyCodeTableDescription", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROPERTYCODETABLEDESCRIPTION, default(String));
			_DaltavoBxName = "RFWPVBX1";
            RG_DoStaticInit();
        }
        public PropCodeValueEntity()
        {
        }
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return _EntityInfo; }
        }
        
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(PropCodeValueEntity), typeof(NORSAVAN.PropCodeValueDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.PropCodeValueDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }
        
        [AB_VirtualMember]
        public string Image
        {
	        get{ return "Images/PropCodeValue.png"; }
        }
 
         
        [AB_VirtualMember]
        public string Name
        {
            get { return Value; }
        }

        [AB_VirtualMember]
        public int ID
        {
            get { return PropertyCodeValueID; }
        }

        [DataMember, AB_VirtualMember]
        public bool IsSelected
        {
            get { return am_GetPropertyValue<Boolean>(IsSelectedProperty); }
            set { am_SetPropertyValue<Boolean>(IsSelectedProperty, value); }
        }
        
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<Boolean> IsSelectedProperty;

		/// <summary>
		/// PropertyCodeValueID: The id of the value of the code
		/// </summary>
		[DataMember, AB_Key(), AB_Length(8, "BasicLengthError"), AB_DefaultValueUse(AB_RecordMode.CreateOrImplicitCreate)]
		public Int32 PropertyCodeValueID
		{
			get { return am_GetPropertyValue<Int32>(PropertyCodeValueIDProperty); }
			set { am_SetPropertyValue<Int32>(PropertyCodeValueIDProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<Int32> PropertyCodeValueIDProperty;

		/// <summary>
		/// PropertyCodeTableID: The id of the code table for which this value is a value
		/// </summary>
		[DataMember, AB_FieldInErrorForMessage("PropertyCodeTableNamecannotbeBlank"), AB_Length(8, "BasicLengthError")]
		public Int32? PropertyCodeTableID
		{
			get { return am_GetPropertyValue<Int32?>(PropertyCodeTableIDProperty); }
			set { am_SetPropertyValue<Int32?>(PropertyCodeTableIDProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<Int32?> PropertyCodeTableIDProperty;

		/// <summary>
		/// Value: The value of the code value
		/// </summary>
		[DataMember, AB_FieldInErrorForMessage("AValueorCodemustbespecified"), AB_Length(2147483647, "BasicLengthError"), AB_BroadcastMember()]
		public string Value
		{
			get { return am_GetPropertyValue<String>(ValueProperty); }
			set { am_SetPropertyValue<String>(ValueProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> ValueProperty;

		/// <summary>
		/// Description: The description of the value of the code
		/// </summary>
		[DataMember, AB_Length(2147483647, "BasicLengthError")]
		public string Description
		{
			get { return am_GetPropertyValue<String>(DescriptionProperty); }
			set { am_SetPropertyValue<String>(DescriptionProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DescriptionProperty;

		/// <summary>
		/// DefaultDisplaySequence: When there are many code values, is this the DEFAULT selection, 1st, 2nd, etc
		/// </summary>
		[DataMember, AB_Length(3, "BasicLengthError")]
		public Int32? DefaultDisplaySequence
		{
			get { return am_GetPropertyValue<Int32?>(DefaultDisplaySequenceProperty); }
			set { am_SetPropertyValue<Int32?>(DefaultDisplaySequenceProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<Int32?> DefaultDisplaySequenceProperty;

		/// <summary>
		/// Active: Is this code value row active. Some code rows can be set to inactive so no longer available for selection.
		/// </summary>
		[DataMember, AB_Length(1, "BasicLengthError"), AB_DefaultValueUse(AB_RecordMode.CreateOrImplicitCreate)]
		public Boolean? Active
		{
			get { return am_GetPropertyValue<Boolean?>(ActiveProperty); }
			set 
			{ 
				bool _ActiveChanged = Active != value;
				am_SetPropertyValue<Boolean?>(ActiveProperty, value); 
				if (_ActiveChanged)
				{
					this.ActiveChangeDate = DateTime.Today;
					am_FirePropertyChanged("ActiveChangeDate");
				}
			}
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<Boolean?> ActiveProperty;

		/// <summary>
		/// ActiveChangeDate: The date when the Active status was last changed.
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError"), AB_DefaultValueUse(AB_RecordMode.CreateOrImplicitCreate)]
		public DateTime? ActiveChangeDate
		{
			get { return am_GetPropertyValue<DateTime?>(ActiveChangeDateProperty); }
			set { am_SetPropertyValue<DateTime?>(ActiveChangeDateProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<DateTime?> ActiveChangeDateProperty;

		/// <summary>
		/// Code: The code of the code value
		/// </summary>
		[DataMember, AB_FieldInErrorForMessage("AValueorCodemustbespecified"), AB_Length(60, "BasicLengthError")]
		public string Code
		{
			get { return am_GetPropertyValue<String>(CodeProperty); }
			set { am_SetPropertyValue<String>(CodeProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> CodeProperty;

		/// <summary>
		/// CreateUser:
		/// </summary>
		[DataMember, AB_CreateUser(), AB_Length(10, "BasicLengthError")]
		public string CreateUser
		{
			get { return am_GetPropertyValue<String>(CreateUserProperty); }
			set { am_SetPropertyValue<String>(CreateUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> CreateUserProperty;

		/// <summary>
		/// CreateDate:
		/// </summary>
		[DataMember, AB_CreateDate(), AB_Length(10, "BasicLengthError")]
		public DateTime? CreateDate
		{
			get { return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
			set { am_SetPropertyValue<DateTime?>(CreateDateProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<DateTime?> CreateDateProperty;

		/// <summary>
		/// CreateTime:
		/// </summary>
		[DataMember, AB_CreateTime(), AB_Length(8, "BasicLengthError")]
		public TimeSpan? CreateTime
		{
			get { return am_GetPropertyValue<TimeSpan?>(CreateTimeProperty); }
			set { am_SetPropertyValue<TimeSpan?>(CreateTimeProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<TimeSpan?> CreateTimeProperty;

		/// <summary>
		/// CreateJob:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string CreateJob
		{
			get { return am_GetPropertyValue<String>(CreateJobProperty); }
			set { am_SetPropertyValue<String>(CreateJobProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> CreateJobProperty;

		/// <summary>
		/// CreateJobNumber:
		/// </summary>
		[DataMember, AB_Length(6, "BasicLengthError")]
		public string CreateJobNumber
		{
			get { return am_GetPropertyValue<String>(CreateJobNumberProperty); }
			set { am_SetPropertyValue<String>(CreateJobNumberProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> CreateJobNumberProperty;

		/// <summary>
		/// CreateSystemUser:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string CreateSystemUser
		{
			get { return am_GetPropertyValue<String>(CreateSystemUserProperty); }
			set { am_SetPropertyValue<String>(CreateSystemUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> CreateSystemUserProperty;

		/// <summary>
		/// LastChangeUser:
		/// </summary>
		[DataMember, AB_LastChangeUser(), AB_Length(10, "BasicLengthError")]
		public string LastChangeUser
		{
			get { return am_GetPropertyValue<String>(LastChangeUserProperty); }
			set { am_SetPropertyValue<String>(LastChangeUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> LastChangeUserProperty;

		/// <summary>
		/// LastChangeDate:
		/// </summary>
		[DataMember, AB_LastChangeDate(), AB_Length(10, "BasicLengthError")]
		public DateTime? LastChangeDate
		{
			get { return am_GetPropertyValue<DateTime?>(LastChangeDateProperty); }
			set { am_SetPropertyValue<DateTime?>(LastChangeDateProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<DateTime?> LastChangeDateProperty;

		/// <summary>
		/// LastChangeTime:
		/// </summary>
		[DataMember, AB_LastChangeTime(), AB_Length(8, "BasicLengthError")]
		public TimeSpan? LastChangeTime
		{
			get { return am_GetPropertyValue<TimeSpan?>(LastChangeTimeProperty); }
			set { am_SetPropertyValue<TimeSpan?>(LastChangeTimeProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<TimeSpan?> LastChangeTimeProperty;

		/// <summary>
		/// LastChangeJob:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string LastChangeJob
		{
			get { return am_GetPropertyValue<String>(LastChangeJobProperty); }
			set { am_SetPropertyValue<String>(LastChangeJobProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> LastChangeJobProperty;

		/// <summary>
		/// LastChangeJobNumber:
		/// </summary>
		[DataMember, AB_Length(6, "BasicLengthError")]
		public string LastChangeJobNumber
		{
			get { return am_GetPropertyValue<String>(LastChangeJobNumberProperty); }
			set { am_SetPropertyValue<String>(LastChangeJobNumberProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;

		/// <summary>
		/// LastChangeSystemUser:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string LastChangeSystemUser
		{
			get { return am_GetPropertyValue<String>(LastChangeSystemUserProperty); }
			set { am_SetPropertyValue<String>(LastChangeSystemUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;

		/// <summary>
		/// DeleteFlag:
		/// </summary>
		[DataMember, AB_Length(1, "BasicLengthError"), AB_DefaultValueUse(true)]
		public string DeleteFlag
		{
			get { return am_GetPropertyValue<String>(DeleteFlagProperty); }
			set { am_SetPropertyValue<String>(DeleteFlagProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DeleteFlagProperty;

		/// <summary>
		/// DeleteUser:
		/// </summary>
		[DataMember, AB_DeletedUser(), AB_Length(10, "BasicLengthError")]
		public string DeleteUser
		{
			get { return am_GetPropertyValue<String>(DeleteUserProperty); }
			set { am_SetPropertyValue<String>(DeleteUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DeleteUserProperty;

		/// <summary>
		/// DeleteDate:
		/// </summary>
		[DataMember, AB_DeletedDate(), AB_Length(10, "BasicLengthError")]
		public DateTime? DeleteDate
		{
			get { return am_GetPropertyValue<DateTime?>(DeleteDateProperty); }
			set { am_SetPropertyValue<DateTime?>(DeleteDateProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<DateTime?> DeleteDateProperty;

		/// <summary>
		/// DeleteTime:
		/// </summary>
		[DataMember, AB_DeletedTime(), AB_Length(8, "BasicLengthError")]
		public TimeSpan? DeleteTime
		{
			get { return am_GetPropertyValue<TimeSpan?>(DeleteTimeProperty); }
			set { am_SetPropertyValue<TimeSpan?>(DeleteTimeProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<TimeSpan?> DeleteTimeProperty;

		/// <summary>
		/// DeleteJob:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string DeleteJob
		{
			get { return am_GetPropertyValue<String>(DeleteJobProperty); }
			set { am_SetPropertyValue<String>(DeleteJobProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DeleteJobProperty;

		/// <summary>
		/// DeleteJobNumber:
		/// </summary>
		[DataMember, AB_Length(6, "BasicLengthError")]
		public string DeleteJobNumber
		{
			get { return am_GetPropertyValue<String>(DeleteJobNumberProperty); }
			set { am_SetPropertyValue<String>(DeleteJobNumberProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DeleteJobNumberProperty;

		/// <summary>
		/// DeleteSystemUser:
		/// </summary>
		[DataMember, AB_Length(10, "BasicLengthError")]
		public string DeleteSystemUser
		{
			get { return am_GetPropertyValue<String>(DeleteSystemUserProperty); }
			set { am_SetPropertyValue<String>(DeleteSystemUserProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> DeleteSystemUserProperty;

		/// <summary>
		/// PropertyCodeTable: The name of the code table
		/// </summary>
		[DataMember, AB_Length(2147483647, "BasicLengthError")]
		public string PropertyCodeTable
		{
			get { return am_GetPropertyValue<String>(PropertyCodeTableProperty); }
			set { am_SetPropertyValue<String>(PropertyCodeTableProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> PropertyCodeTableProperty;

		/// <summary>
		/// PropertyCodeTableDescription: The details descriing the code table
		/// </summary>
		[DataMember, AB_Length(2147483647, "BasicLengthError")]
		public string PropertyCodeTableDescription
		{
			get { return am_GetPropertyValue<String>(PropertyCodeTableDescriptionProperty); }
			set { am_SetPropertyValue<String>(PropertyCodeTableDescriptionProperty, value); }
		}
		
        /// <summary>
		/// Holds basic information about all properties in this entity (name, default value, error message, maximum length, and so on)
        /// </summary>
		public static AB_PropertyMetadata<String> PropertyCodeTableDescriptionProperty;
		
        private static string _DaltavoBxName; 
       
        public static string ap_DaltavoBusinessObjectName
        {
            get { return PropCodeValueEntity._DaltavoBxName; }
        }
       
 
        public override  string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder _Result = new StringBuilder();
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.New:
                        case AB_TitleMode.NewOpenFailed:
                        case AB_TitleMode.NewOpenKeyMissing:
                            _Result.AppendFormat("{0} ",NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Closed:
                            _Result.AppendFormat("{0} ",NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Open:
                            _Result.AppendFormat("{0} ",NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            _Result.AppendFormat("{0} ",NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }
                    _Result.Append(Value);
                    return _Result.ToString();
                }
                else
                {
                    return base.ap_Title;
                }
            }
            set
            {
                base.ap_Title = value;
            }
        }

        public override  string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "{ModuleName} \"" + Value + "\"";
                }
                else
                {
                    return base.ap_MessageField;
                }
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
     
        public override string ap_UniqueName
        {
            get 
			{
				return "Property/Code Value 2 - FWPV";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
    }           

    
   namespace Properties
   {
       [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
       [System.Diagnostics.DebuggerNonUserCodeAttribute()]
       [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
       public class DescriptionResource
       {
           
           private static global::System.Resources.ResourceManager resourceMan;
           
           private static global::System.Globalization.CultureInfo resourceCulture;
           
           [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
           internal DescriptionResource()
           {
           }
           
           /// <summary>
           ///   Returns the cached ResourceManager instance used by this class.
           /// </summary>
           [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
           public static global::System.Resources.ResourceManager ResourceManager
           {
               get
               {
                   if ((resourceMan == null))
                   {
                       global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.PropCodeValueDataEntity.Properties.DescriptionResource", typeof(DescriptionResource).Assembly);
                       resourceMan = temp;
                   }
                   return resourceMan;
               }
           }
           
           /// <summary>
           ///   Overrides the current thread's CurrentUICulture property for all
           ///   resource lookups using this strongly typed resource class.
           /// </summary>
           [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
           public static global::System.Globalization.CultureInfo Culture
           {
               get
               {
                   return resourceCulture;
               }
               set
               {
                   resourceCulture = value;
               }
           }
       }
   }
  
}

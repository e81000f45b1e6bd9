using System;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.AcceleratorShared;

using System.Xml;
using System.Xml.Serialization;



using Newtonsoft.Json;


namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_UserRecordLockEntity : AB_BusinessObjectEntityBase
    {
        #region Types

        /// <summary>
        /// Views of the user record lock (FWRL) named by the DALTAVO framework DAL.
        /// </summary>
        public enum AB_ViewsEnum { FWRLV01_CHECK }

		private static OBMERA.Core.NORSAVAN.Base.AB_EntityInfo _EntityInfo;

        #endregion

        #region Fields

		/// <summary>
        /// Metadata for the 'UserID' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> UserIDProperty;         
		/// <summary>
        /// Metadata for the 'JobNumber' property.
        /// </summary>
        public static AB_PropertyMetadata<string> JobNumberProperty;         
		/// <summary>
        /// Metadata for the 'JobName' property.
        /// </summary>
        public static AB_PropertyMetadata<string> JobNameProperty;         
		/// <summary>
        /// Metadata for the 'SignOnDate' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> SignOnDateProperty;         
		/// <summary>
        /// Metadata for the 'SignOnTime' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> SignOnTimeProperty;         
		/// <summary>
        /// Metadata for the 'FileObjectName' property.
        /// </summary>
        public static AB_PropertyMetadata<string> FileObjectNameProperty;         
		/// <summary>
        /// Metadata for the 'FileObjectKey' property.
        /// </summary>
        public static AB_PropertyMetadata<string> FileObjectKeyProperty;         
		/// <summary>
        /// Metadata for the 'LockDate' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> LockDateProperty;         
		/// <summary>
        /// Metadata for the 'LockTime' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> LockTimeProperty;         
		/// <summary>
        /// Metadata for the 'RecordGroupID' property.
        /// </summary>
        public static AB_PropertyMetadata<int?> RecordGroupIDProperty;         
		/// <summary>
        /// Metadata for the 'LockDate2' property.
        /// </summary>
        public static AB_PropertyMetadata<string> LockDate2Property;         
		/// <summary>
        /// Metadata for the 'SignOnDate2' property.
        /// </summary>
        public static AB_PropertyMetadata<string> SignOnDate2Property;         
		/// <summary>
        /// Metadata for the 'SignOnDate3' property.
        /// </summary>
        public static AB_PropertyMetadata<string> SignOnDate3Property;         
		/// <summary>
        /// Metadata for the 'SignOnDateSearch' property.
        /// </summary>
        public static AB_PropertyMetadata<DateTime?> SignOnDateSearchProperty;         
		/// <summary>
        /// Metadata for the 'UserName' property.
        /// </summary>
        public static AB_PropertyMetadata<string> UserNameProperty;         
		/// <summary>
        /// Metadata for the 'UserDescription' property.
        /// </summary>
        public static AB_PropertyMetadata<string> UserDescriptionProperty;         

		
		#endregion

        static AB_UserRecordLockEntity()
        {
            UserIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("UserID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERID, null);
            JobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("JobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.JOBNUMBER, null);
            JobNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("JobName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.JOBNAME, null);
            SignOnDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SignOnDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIGNONDATE, null);
            SignOnTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SignOnTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIGNONTIME, null);
            FileObjectNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FileObjectName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTNAME, null);
            FileObjectKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FileObjectKey", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTKEY, null);
            LockDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LockDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKDATE, null);
            LockTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LockTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKTIME, null);
            RecordGroupIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("RecordGroupID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.RECORDGROUPID, null);
            LockDate2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LockDate2", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKDATE2, null);
            SignOnDate2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SignOnDate2", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIGNONDATE, null);
            SignOnDate3Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SignOnDate3", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIGNONDATE2, null);
            SignOnDateSearchProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<DateTime?>("SignOnDateSearch", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SIGNONDATE2, null);
            UserNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("UserName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERNAME, null);
            UserDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("UserDescription", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERDESCRIPTION, null);
            _ap_DaltavoBxName = "RFWRLBX1";
            RG_DoStaticInit();
        }

		public override OBMERA.Core.NORSAVAN.Base.AB_EntityInfo ap_EntityInfo
        {
            get 
            { 
                return _EntityInfo; 
            }
        }
        #region  Daltavo Xml - Internal

        static void RG_DoStaticInit()
        {
			OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_UserRecordLockEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #endregion


		#region Properties

		/// <summary>
        ///  (Read-write) The number (8N) for the user. * P-Field: #USERID (8P).
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="UserIDProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? UserID
        {
            get
            {
                return am_GetPropertyValue<int?>(UserIDProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(UserIDProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The number that is associated with the job. * P-Field: #JOBNBR (6A).
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="JobNumberProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string JobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(JobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(JobNumberProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The short name that is associated with the job.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="JobNameProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string JobName
        {
            get
            {
                return am_GetPropertyValue<string>(JobNameProperty);
            }
            set
            {
                am_SetPropertyValue<string>(JobNameProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The date that is associated with the user sign on.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="SignOnDateProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? SignOnDate
        {
            get
            {
                return am_GetPropertyValue<int?>(SignOnDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(SignOnDateProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The time that is associated with the user sign on.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="SignOnTimeProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? SignOnTime
        {
            get
            {
                return am_GetPropertyValue<int?>(SignOnTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(SignOnTimeProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The name of the locked file object.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="FileObjectNameProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string FileObjectName
        {
            get
            {
                return am_GetPropertyValue<string>(FileObjectNameProperty);
            }
            set
            {
                am_SetPropertyValue<string>(FileObjectNameProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The key of the locked record of the file object.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="FileObjectKeyProperty"/>. 
        /// </remarks>
		[AB_Key]
		[AB_Length(812, "BasicLengthError")]
        [DataMember]
        public string FileObjectKey
        {
            get
            {
                return am_GetPropertyValue<string>(FileObjectKeyProperty);
            }
            set
            {
                am_SetPropertyValue<string>(FileObjectKeyProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The date that is associated with the lock.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="LockDateProperty"/>. 
        /// </remarks>
		[AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int? LockDate
        {
            get
            {
                return am_GetPropertyValue<int?>(LockDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(LockDateProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The time that is associated with the lock.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="LockTimeProperty"/>. 
        /// </remarks>
		[AB_Length(6, "BasicLengthError")]
        [DataMember]
        public int? LockTime
        {
            get
            {
                return am_GetPropertyValue<int?>(LockTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(LockTimeProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The record group that is associated with the lock.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="RecordGroupIDProperty"/>. 
        /// </remarks>
		[AB_Length(8, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public int? RecordGroupID
        {
            get
            {
                return am_GetPropertyValue<int?>(RecordGroupIDProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(RecordGroupIDProperty, value);
            }
        }
		/// <summary>
        ///  The date and time that is associated with the lock, as text.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="LockDate2Property"/>. 
        /// </remarks>
		[AB_Length(20, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public string LockDate2
        {
            get
            {
                var ttime = LockTime.ToString();
                if (ttime.Length > 0 && ttime.Length < 6)
                   ttime = ttime.PadLeft(6, '0');

                var res = LockDate.ToString() + " " + ttime;

                DateTime result;
                if (!DateTime.TryParseExact(res, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result))
                {
                    return null;
                }
                 return result.ToString();
            }
            set
            {
            }
        }
		/// <summary>
        ///  The date and time that is associated with the user sign on, as text.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="SignOnDate2Property"/>. 
        /// </remarks>
		[AB_Length(20, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public string SignOnDate2
        {
            get
            {
                var ttime = SignOnTime.ToString();
                if (ttime.Length > 0 && ttime.Length < 6)
                   ttime = ttime.PadLeft(6, '0');
                var res = SignOnDate.ToString() + " " + ttime;

                DateTime result;
                if (!DateTime.TryParseExact(res, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result))
                {
                    return null;
                }
                 return result.ToString();
            }
            set
            {
            }
        }
		/// <summary>
        ///  (Read-only) The date and time that is associated with the user sign on.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="SignOnDate3Property"/>. 
        /// </remarks>
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public DateTime? SignOnDate3
        {
            get
            {
                var ttime = SignOnTime.ToString();
                if (ttime.Length > 0 && ttime.Length < 6)
                   ttime = ttime.PadLeft(6, '0');
                var res = SignOnDate.ToString() + " " + ttime;		
				
				DateTime result;
                if (!DateTime.TryParseExact(res, "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result))
                {
                    return null;
                }
				return result;
            }
        }
		/// <summary>
        ///  (Read-write) The date that is associated with the user sign on.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="SignOnDateSearchProperty"/>. 
        /// </remarks>
		[AB_Length(20, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public DateTime? SignOnDateSearch
        {
            get
            {
                return am_GetPropertyValue<DateTime?>(SignOnDateSearchProperty);
            }
            set
            {
                am_SetPropertyValue<DateTime?>(SignOnDateSearchProperty, value);
				if (SignOnDateSearch != null)
                 {
	                var resdate = SignOnDateSearch.Value.Date.Year.ToString("00") + SignOnDateSearch.Value.Date.Month.ToString("00") + SignOnDateSearch.Value.Date.Day.ToString("00");
	                 if (!string.IsNullOrEmpty(resdate))
	                 {
						SignOnDate = int.Parse(resdate);
	                 }
				 }
            }
        }
		/// <summary>
        ///  (Read-write) The name that is associated with the user.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="UserNameProperty"/>. 
        /// </remarks>
		[AB_Length(128, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public string UserName
        {
            get
            {
                return am_GetPropertyValue<string>(UserNameProperty);
            }
            set
            {
                am_SetPropertyValue<string>(UserNameProperty, value);
            }
        }
		/// <summary>
        ///  (Read-write) The description that is associated with the user.
        /// </summary>
		/// <remarks>
        /// MetaData for this property is stored statically in <see cref="UserDescriptionProperty"/>. 
        /// </remarks>
		[AB_Length(60, "BasicLengthError")]
        [DataMember]
		[OBMERA.Core.NORSAVAN.Base.AB_VirtualMember]
        public string UserDescription
        {
            get
            {
                return am_GetPropertyValue<string>(UserDescriptionProperty);
            }
            set
            {
                am_SetPropertyValue<string>(UserDescriptionProperty, value);
            }
        }


		#endregion

    
		#region Daltavo Object Information

		private static string _ap_DaltavoBxName;

        /// <summary>
        /// Daltavo BX name of the Business Object.
        /// </summary>
        public static string ap_DaltavoBusinessObjectName{ get { return _ap_DaltavoBxName; } }
				
				

        #endregion
        #region Title and MessageField		

        public override string ap_Title 
		{ 
			get 
			{ 
				if(String.IsNullOrEmpty(base.ap_Title))
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder(); 

                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.New:
                        case AB_TitleMode.ForeignKey:
                        case AB_TitleMode.ImplicitNew:

                            sb.AppendFormat("{0}", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;

                        case AB_TitleMode.Display:

                            sb.AppendFormat("{0}", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;

                        case AB_TitleMode.Open:

                            sb.AppendFormat("{0}", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;

                        case AB_TitleMode.Subbrowser:
                            sb.AppendFormat("{0}", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;

                        default:

                            sb.AppendFormat("{0} ", global::NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                    }

                    if (!String.IsNullOrEmpty(this.UserName))
                    {
                      if (!String.IsNullOrEmpty(this.LockDate2))
                        {
                         if (!String.IsNullOrEmpty(this.FileObjectName))
                         {
                            sb.AppendFormat(" {0} - {1} - {2}", this.UserName, this.LockDate2, this.FileObjectName);
                         }
                        }
                     }
					return sb.ToString();
				}
				else return base.ap_Title; 
			} 
			set 
			{ 
				base.ap_Title = value;
			} 
		}

        public override string ap_MessageField 
		{ 
			get 
			{ 
				if(String.IsNullOrEmpty(base.ap_MessageField))
					return "\""+ap_Title+"\"";
				else return base.ap_MessageField;
			} 
			set 
			{ 
				base.ap_MessageField = value;
			} 
		}			
        #endregion

	}
}

/*
 * Defines a data-contract business entity for one view reference, keyed on ReferenceID,
 * ReferenceExtension and ViewName. Its properties have no backing fields; each value is stored
 * through base-class property metadata. The static constructor builds one metadata object per
 * property, with a name, a localized description and sometimes a default, and then gathers the
 * class-wide entity info that every instance returns. Getters and setters hand their metadata to
 * the base get and set helpers, and two setters also push values into other properties. Title and
 * message text fall back to strings built from ViewName, and explicit interface members derive
 * assembly names from one module string.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity

{
    using System;

    using System.Data.Common;

    using System.Text;




    using System.Runtime.Serialization;


    using System.ComponentModel.DataAnnotations;



    using System.Windows;

    using Diagnostics = System.Diagnostics;

    using global::NORSAVAN.AcceleratorShared;


    using OBMERA.Core.NORSAVAN.Base;

    using Newtonsoft.Json;

    using Newtonsoft.Json.Bson;

    using Newtonsoft.Json.Converters;

    using Newtonsoft.Json.Linq;

    using Newtonsoft.Json.Schema;

    using Newtonsoft.Json.Serialization;

    using Collections = System.Collections;

    using LinqExpression = System.Linq.Expressions.Expression;

    using Application = System.Windows.Application;

    using loc = global::NORSAVAN.AcceleratorShared.Properties.MessageResource;

    using locDescription = global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource;

    using locFrameworkEntity = OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource;

    using locFrameworkEntityDescription = OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource;

    /// <summary>
    /// Data-contract serialization covers only members marked DataMember, under their C# names
    /// unless a Name is given, as InheritViewName does.
    /// </summary>
    [DataContract]
    //  View Reference Entity
    public class AB_ViewReferenceEntity : AB_BusinessObjectEntityBase, AB_IResolveAssemblies

    {


        #region Basic Class Setup Code

        #region Static Variables, Constructor


        #region  Local Variables ***Modified***

        /// <summary>
        /// Entity info shared by all instances. RG_DoStaticInit assigns it once through its out
        /// argument, and ap_EntityInfo returns it unchanged.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// One metadata object per exposed property, created in the static constructor. The
        /// matching instance property passes it to am_GetPropertyValue or am_SetPropertyValue, so
        /// each field and its property must stay paired and use the same value type.
        /// </summary>
        public static AB_PropertyMetadata<System.Nullable<bool>> ViewUsedProperty;
        public static AB_PropertyMetadata<string> ReferenceIDProperty;
        public static AB_PropertyMetadata<string> ReferenceExtensionProperty;
        public static AB_PropertyMetadata<string> ViewNameProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> SequenceNumberProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> DefaultViewFlagProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> AutoLoadFlagProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> DefaultMaxCountProperty;
        public static AB_PropertyMetadata<string> BuildDirectionProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> ShowComponentProperty;
        public static AB_PropertyMetadata<string> SystemFlagProperty;
        public static AB_PropertyMetadata<string> ActiveFlagProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> ActiveChangeDateProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> ActiveChangeTimeProperty;
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty;
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty;
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> CreateDateProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> CreateTimeProperty;
        public static AB_PropertyMetadata<string> CreateUserProperty;
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        public static AB_PropertyMetadata<string> CreateJobProperty;
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> LastChangeDateProperty;
        public static AB_PropertyMetadata<System.Nullable<int>> LastChangeTimeProperty;
        public static AB_PropertyMetadata<string> LastChangeUserProperty;
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
        public static AB_PropertyMetadata<string> LastChangeJobProperty;
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;
        public static AB_PropertyMetadata<string> ViewdescriptionProperty;
        public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> EnableForDaltavoWindowsProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> EnableForDaltavoWebProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> EnableForWPFProperty;
        public static AB_PropertyMetadata<System.Nullable<bool>> EnableForSilverlightProperty;
        public static AB_PropertyMetadata<string> InheritViewNameProperty;
        /// <summary>
        /// Value returned by the static ap_DaltavoBusinessObjectName property; nothing in this
        /// class reassigns it.
        /// </summary>
        private static string _DaltavoBxName = "RFWRWBX1";

        #endregion // Local Variables

        /// <summary>
        /// Static Constructor for this entity.
        /// </summary>
        static AB_ViewReferenceEntity()
        {

           			 
						// The third argument, where given, is the property default: ViewUsed
						// false, SequenceNumber 1, DefaultViewFlag false, AutoLoadFlag true,
						// DefaultMaxCount 25, ShowComponent false, ActiveFlag "A" and all four
						// EnableFor flags true. The others pass none. The first argument matches
						// the name of the C# property the field backs.
						ViewUsedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("ViewUsed", locDescription.VIEWUSED, ((System.Nullable<bool> ) false));
						// The description resource keys do not always match the property names;
						// ReferenceID uses EXPLORERBARCOMPONENT, which matches the
						// ExplorerBarComponent name in its broadcast attribute.
						ReferenceIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceID", locDescription.EXPLORERBARCOMPONENT);
						ReferenceExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceExtension", locDescription.COMPONENTNAME);
						ViewNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ViewName", locDescription.VIEWNAME);
						SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("SequenceNumber", locDescription.SEQUENCENUMBER, ((System.Nullable<int> ) 1));
						DefaultViewFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("DefaultViewFlag", locDescription.USEASDEFAULTVIEW, ((System.Nullable<bool> ) false));
						AutoLoadFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("AutoLoadFlag", locDescription.AUTOLOADFLAG, ((System.Nullable<bool> ) true));
						DefaultMaxCountProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("DefaultMaxCount", locDescription.DEFAULTMAXCOUNT, ((System.Nullable<int> ) 25));
						BuildDirectionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("BuildDirection", locDescription.BUILDDIRECTION);
						ShowComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("ShowComponent", locDescription.SHOWCOMPONENT, ((System.Nullable<bool> ) false));
						SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", locDescription.SYSTEMFLAG);
						ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", locDescription.ACTIVEFLAG, "A");
						ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("ActiveChangeDate", locDescription.ACTIVECHANGEDATE);
						ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("ActiveChangeTime", locDescription.ACTIVECHANGETIME);
						ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", locDescription.ACTIVECHANGEUSER);
						ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", locDescription.ACTIVECHANGESYSTEMUSER);
						ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", locDescription.ACTIVECHANGEJOB);
						ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", locDescription.ACTIVECHANGEJOBNUMBER);
						CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("CreateDate", locDescription.CREATEDATE);
						CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("CreateTime", locDescription.CREATETIME);
						CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", locDescription.CREATEUSER);
						CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", locDescription.CREATESYSTEMUSER);
						CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", locDescription.CREATEJOB);
						CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", locDescription.CREATEJOBNUMBER);
						LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("LastChangeDate", locDescription.LASTCHANGEDATE);
						LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<int>>("LastChangeTime", locDescription.LASTCHANGETIME);
						LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", locDescription.LASTCHANGEUSER);
						LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", locDescription.LASTCHANGESYSTEMUSER);
						LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", locDescription.LASTCHANGEJOB);
						LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", locDescription.LASTCHANGEJOBNUMBER);
						ViewdescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Viewdescription", locDescription.VIEWDESCRIPTION);
						RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", locDescription.RUNTRIGGERFLAGYN);
						EnableForDaltavoWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("EnableForDaltavoWindows", locDescription.ENABLEFORLANSAWINDOWS, ((System.Nullable<bool> ) true));
						EnableForDaltavoWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("EnableForDaltavoWeb", locDescription.ENABLEFORLANSAWEB, ((System.Nullable<bool> ) true));
						EnableForWPFProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("EnableForWPF", locDescription.ENABLEFORWINDOWS, ((System.Nullable<bool> ) true));
						EnableForSilverlightProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Nullable<bool>>("EnableForSilverlight", locDescription.ENABLEFORWEB, ((System.Nullable<bool> ) true));
						// InheritViewName takes its description from the INHERITCOLUMNS resource
						// rather than a key named after the property.
						InheritViewNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("InheritViewName", locDescription.INHERITCOLUMNS);
			            // Runs last, so every metadata field above is already assigned when the
			            // entity info is gathered. Called earlier, it would run while the later
			            // fields were still null.
			            RG_DoStaticInit();
        }

        /// <summary>
        /// Fills _EntityInfo by passing am_GetPropertyInfo this entity type plus the message and
        /// description resource types from this assembly and from the shared one. The result
        /// arrives through the out argument.
        /// </summary>
        private static void RG_DoStaticInit()
        {
        AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ViewReferenceEntity), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource), out _EntityInfo); 

        }

        #endregion Static Variables, Constructor

     #region Instance Methods


        /// <summary>
	   /// Gets Entity Info for this entity.
	   /// </summary>
	   public override AB_EntityInfo ap_EntityInfo
	   {
		   // Every instance returns the same static object built during static construction.
		   get
		   {
		   	 return _EntityInfo;
		   }
	    }

        
        public override string ap_Title
    	{
    		get
    		{
    			// A title set through the setter wins. A title is built only when the stored one
    			// is null or empty, and the built text is not stored, so it is rebuilt on each
    			// read and follows later ViewName changes.
    			if (string.IsNullOrEmpty(base.ap_Title))
    			{
    				StringBuilder titleBuilder = new StringBuilder();
    				// New, Copy and Purge share the TitleNew prefix, and any mode not listed adds
    				// no prefix, leaving just ViewName. For example, Display mode with ViewName
    				// Orders gives the TitleDisplay text, a space, then Orders.
    				switch (base.ap_TitleMode)
    				{
    					case AB_TitleMode.New:
    					case AB_TitleMode.Copy:
    					case AB_TitleMode.Purge:
    						// Each prefix is followed by one space so that ViewName does not run
    						// into it.
    						titleBuilder.AppendFormat("{0} ", locFrameworkEntity.TitleNew);
    						break;

    					case AB_TitleMode.Display:
    						titleBuilder.AppendFormat("{0} ", locFrameworkEntity.TitleDisplay);
    						break;

    					case AB_TitleMode.Open:
    						titleBuilder.AppendFormat("{0} ", locFrameworkEntity.TitleOpen);
    						break; 

    					case AB_TitleMode.Subbrowser:
    						titleBuilder.AppendFormat("{0} ", locFrameworkEntity.TitleSubbrowser);
    						break;
    				}

    				// A null ViewName appends nothing. A listed mode then yields only its prefix
    				// and trailing space, and an unlisted mode yields an empty string.
    				titleBuilder.Append(ViewName);
    				return titleBuilder.ToString();
				}

    			// A stored title is returned as is; ap_TitleMode and ViewName are ignored in that
    			// case.
    			return base.ap_Title;
    		}
    		set
    		{
    			// Setting null or an empty string brings back the built title on the next read.
    			base.ap_Title = value;
    		}
    	} 

    	public override string ap_MessageField
    	{
    		get
    		{
    			// Same fallback rule as ap_Title: a stored non-empty message field wins, otherwise
    			// one is built on every read.
    			if (string.IsNullOrEmpty(base.ap_MessageField))
    			{
    				// The {ModuleName} placeholder stays in the text as written, and ViewName is
    				// wrapped in double quotes. ViewName Orders gives {ModuleName} "Orders", and a
    				// null ViewName gives {ModuleName} followed by empty quotes.
    				return "{ModuleName} \"" + ViewName + "\"";
    			}

    			return base.ap_MessageField;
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
    	 		// Always returns this constant. A value given to the setter reaches the base
    	 		// property, but this getter never reads it back.
    	 		return "View Reference - FWRW";
    		}
    		set
    		{
    			base.ap_UniqueName = value;
    		}
    	} 

     #region Exportable Business Object properties

     /// <summary>
     /// Gets or sets ViewUsed property.
     /// </summary>
     [AB_VirtualMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	 public System.Nullable<bool> ViewUsed
	 {
		 get
		 {
		   // ViewUsed carries no DataMember attribute, so unlike its neighbours it is not part of
		   // the data-contract payload. Its metadata default is false.
		   return am_GetPropertyValue<System.Nullable<bool>>(ViewUsedProperty);
		 }

		 set
		 {
            // Also reached from the ReferenceID setter, which assigns true through this same path.
            am_SetPropertyValue<System.Nullable<bool>>(ViewUsedProperty, value);

		 }
	 }

     /// <summary>
     /// Gets or sets ReferenceID property.
     /// </summary>
     [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
     [AB_Key]
     [AB_Length(128, "BasicLengthError")]
	 [DataMember]
	 [AB_ReceivedBroadcastDataMember("ExplorerBarComponent")]
	 public string ReferenceID
	 {
		 get
		 {
		   // ReferenceID is one of three key properties, together with ReferenceExtension and
		   // ViewName, and each has a 128-character length attribute.
		   return am_GetPropertyValue<string>(ReferenceIDProperty);
		 }

		 set
		 {
            // The new value is stored before ViewUsed is changed, so the key is already updated
            // when ViewUsed is set.
            am_SetPropertyValue<string>(ReferenceIDProperty, value);

                     // Only a non-empty value marks the view as used. Null or an empty string
                     // leaves ViewUsed as it was, so clearing ReferenceID never resets it to
                     // false.
                     if(!string.IsNullOrEmpty(value))
                     {
            // Assigned through the ViewUsed property rather than its metadata directly, so the
            // same setter logic runs as for an outside assignment.
            ViewUsed = true;

                     }
		 }
	 }




	 /// <summary>
	 /// Gets or sets ReferenceExtension property.
	 /// </summary>
	[AB_Key]
     [AB_Length(128, "BasicLengthError")]
 	[DataMember]
	public string ReferenceExtension
	{
		get
		{
		  return am_GetPropertyValue<string>(ReferenceExtensionProperty);
		}

		set
		{
            am_SetPropertyValue<string>(ReferenceExtensionProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ViewName property.
	 /// </summary>
	[AB_Key]
     [AB_Length(128, "BasicLengthError")]
 	[DataMember]
	public string ViewName
	{
		get
		{
		  return am_GetPropertyValue<string>(ViewNameProperty);
		}

		set
		{
            // ap_Title and ap_MessageField both read this value when they build their fallback
            // text, so a change here shows up in both on their next read.
            am_SetPropertyValue<string>(ViewNameProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets SequenceNumber property.
	 /// </summary>
     [AB_Length(3, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<int> SequenceNumber
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(SequenceNumberProperty);
		}

		set
		{
            // Its metadata default is 1, and its DefaultValueUse attribute names new-record mode.
            // The length attribute allows three characters.
            am_SetPropertyValue<System.Nullable<int>>(SequenceNumberProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets DefaultViewFlag property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> DefaultViewFlag
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(DefaultViewFlagProperty);
		}

		set
		{
            // The flag's own value is stored first; the dependent flags change only afterwards.
            am_SetPropertyValue<System.Nullable<bool>>(DefaultViewFlagProperty, value);
             
                     // Only an explicit false clears the two dependent flags. Null and true leave
                     // ShowComponent and AutoLoadFlag untouched, so switching this flag back on
                     // does not restore them.
                     if(value.HasValue && (value == false)) 
                     {
            // Both are set through their own property setters. For example, with ShowComponent and
            // AutoLoadFlag both true, setting DefaultViewFlag to false leaves all three false.
            ShowComponent = false;
            AutoLoadFlag = false; 


}
		}
	}




	 /// <summary>
	 /// Gets or sets AutoLoadFlag property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> AutoLoadFlag
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(AutoLoadFlagProperty);
		}

		set
		{
            // Can be set to true on its own even while DefaultViewFlag is false; within this class
            // only the DefaultViewFlag setter forces it to false. Its metadata default is true.
            am_SetPropertyValue<System.Nullable<bool>>(AutoLoadFlagProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets DefaultMaxCount property.
	 /// </summary>
     [AB_Length(7, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<int> DefaultMaxCount
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(DefaultMaxCountProperty);
		}

		set
		{
            // Metadata default is 25, tied to new-record mode by its attribute, and the length
            // attribute allows seven characters.
            am_SetPropertyValue<System.Nullable<int>>(DefaultMaxCountProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets BuildDirection property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
	public string BuildDirection
	{
		get
		{
		  return am_GetPropertyValue<string>(BuildDirectionProperty);
		}

		set
		{
            // One-character string with no metadata default; nothing else in this class reads or
            // sets it.
            am_SetPropertyValue<string>(BuildDirectionProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ShowComponent property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> ShowComponent
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(ShowComponentProperty);
		}

		set
		{
            // Metadata default is false. Besides direct assignment, the DefaultViewFlag setter
            // also clears it.
            am_SetPropertyValue<System.Nullable<bool>>(ShowComponentProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets SystemFlag property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
	public string SystemFlag
	{
		get
		{
		  return am_GetPropertyValue<string>(SystemFlagProperty);
		}

		set
		{
            // One-character string flag with no metadata default.
            am_SetPropertyValue<string>(SystemFlagProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ActiveFlag property.
	 /// </summary>
     [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
     [AB_Length(1, "BasicLengthError")]
     [AB_DefaultValueUse(true)]
	 [DataMember]
	public string ActiveFlag
	{
		get
		{
		  return am_GetPropertyValue<string>(ActiveFlagProperty);
		}

		set
		{
            // Metadata default is "A". Unlike the other defaulted properties, it uses the boolean
            // form of the DefaultValueUse attribute instead of the AB_RecordMode.New form.
            am_SetPropertyValue<string>(ActiveFlagProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ActiveChangeDate property.
	 /// </summary>
	[DataMember]
     [AB_Length(8, "BasicLengthError")]
     [AB_DeletedDate]
	public System.Nullable<int> ActiveChangeDate
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(ActiveChangeDateProperty);
		}

		set
		{
            // In the ActiveChange group, the date, time and user carry the DeletedDate,
            // DeletedTime and DeletedUser attributes. The system user, job and job number carry
            // none. Date and time are nullable integers with length attributes of 8 and 6.
            am_SetPropertyValue<System.Nullable<int>>(ActiveChangeDateProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ActiveChangeTime property.
	 /// </summary>
	[DataMember]
     [AB_Length(6, "BasicLengthError")]
     [AB_DeletedTime]
	public System.Nullable<int> ActiveChangeTime
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(ActiveChangeTimeProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<int>>(ActiveChangeTimeProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ActiveChangeUser property.
	 /// </summary>
	[DataMember]
     [AB_Length(10, "BasicLengthError")]
     [AB_DeletedUser]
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
	 /// Gets or sets ActiveChangeSystemUser property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
	public string ActiveChangeSystemUser
	{
		get
		{
		  return am_GetPropertyValue<string>(ActiveChangeSystemUserProperty);
		}

		set
		{
            // Has only its length and DataMember attributes, unlike the date, time and user fields
            // of the same group.
            am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets ActiveChangeJob property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets ActiveChangeJobNumber property.
	 /// </summary>
     [AB_Length(6, "BasicLengthError")]
 	[DataMember]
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
	 /// Gets or sets CreateDate property.
	 /// </summary>
     [AB_Length(8, "BasicLengthError")]
 	[DataMember]
     [AB_CreateDate]
	public System.Nullable<int> CreateDate
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(CreateDateProperty);
		}

		set
		{
            // The Create group mirrors the ActiveChange group: date, time and user carry the
            // CreateDate, CreateTime and CreateUser attributes, and the system user, job and job
            // number carry none.
            am_SetPropertyValue<System.Nullable<int>>(CreateDateProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets CreateTime property.
	 /// </summary>
     [AB_Length(6, "BasicLengthError")]
 	[DataMember]
     [AB_CreateTime]
	public System.Nullable<int> CreateTime
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(CreateTimeProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<int>>(CreateTimeProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets CreateUser property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets CreateSystemUser property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets CreateJob property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets CreateJobNumber property.
	 /// </summary>
     [AB_Length(6, "BasicLengthError")]
 	[DataMember]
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
	 /// Gets or sets LastChangeDate property.
	 /// </summary>
     [AB_Length(8, "BasicLengthError")]
 	[DataMember]
     [AB_LastChangeDate]
	public System.Nullable<int> LastChangeDate
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(LastChangeDateProperty);
		}

		set
		{
            // The LastChange group follows the same pattern, with LastChangeDate, LastChangeTime
            // and LastChangeUser attributes on its date, time and user.
            am_SetPropertyValue<System.Nullable<int>>(LastChangeDateProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets LastChangeTime property.
	 /// </summary>
     [AB_Length(6, "BasicLengthError")]
 	[DataMember]
     [AB_LastChangeTime]
	public System.Nullable<int> LastChangeTime
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<int>>(LastChangeTimeProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<int>>(LastChangeTimeProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets LastChangeUser property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets LastChangeSystemUser property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets LastChangeJob property.
	 /// </summary>
     [AB_Length(10, "BasicLengthError")]
 	[DataMember]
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




	 /// <summary>
	 /// Gets or sets LastChangeJobNumber property.
	 /// </summary>
     [AB_Length(6, "BasicLengthError")]
 	[DataMember]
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
	 /// Gets or sets Viewdescription property.
	 /// </summary>
     [AB_Length(60, "BasicLengthError")]
 	[DataMember]
	public string Viewdescription
	{
		get
		{
		  return am_GetPropertyValue<string>(ViewdescriptionProperty);
		}

		set
		{
            // The only property with a 60-character length attribute. Its lowercase d also appears
            // in the metadata name string "Viewdescription", so a rename has to change both.
            am_SetPropertyValue<string>(ViewdescriptionProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets RunTriggerFlagYN property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
	public string RunTriggerFlagYN
	{
		get
		{
		  return am_GetPropertyValue<string>(RunTriggerFlagYNProperty);
		}

		set
		{
            // Held as a one-character string, not a bool, and its metadata sets no default.
            am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets EnableForDaltavoWindows property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> EnableForDaltavoWindows
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(EnableForDaltavoWindowsProperty);
		}

		set
		{
            // The four EnableFor flags all have a metadata default of true, tied to new-record
            // mode by their DefaultValueUse attribute.
            am_SetPropertyValue<System.Nullable<bool>>(EnableForDaltavoWindowsProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets EnableForDaltavoWeb property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> EnableForDaltavoWeb
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(EnableForDaltavoWebProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<bool>>(EnableForDaltavoWebProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets EnableForWPF property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> EnableForWPF
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(EnableForWPFProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<bool>>(EnableForWPFProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets EnableForSilverlight property.
	 /// </summary>
     [AB_Length(1, "BasicLengthError")]
 	[DataMember]
     [AB_DefaultValueUse(AB_RecordMode.New)]
	public System.Nullable<bool> EnableForSilverlight
	{
		get
		{
		  return am_GetPropertyValue<System.Nullable<bool>>(EnableForSilverlightProperty);
		}

		set
		{
            am_SetPropertyValue<System.Nullable<bool>>(EnableForSilverlightProperty, value);

		}
	}




	 /// <summary>
	 /// Gets or sets InheritViewName property.
	 /// </summary>
     [AB_Length(128, "BasicLengthError")]
 	[DataMember(Name="aae")]
	public string InheritViewName
	{
		get
		{
		  return am_GetPropertyValue<string>(InheritViewNameProperty);
		}

		set
		{
            // Serialized under the contract name aae, so renaming this property leaves the payload
            // unchanged. Changing that Name would stop data written under aae from mapping back to
            // this property.
            am_SetPropertyValue<string>(InheritViewNameProperty, value);

		}
	}

     #endregion Exportable Business Object properties

        /// <summary>
        /// Static, so it can be read without an instance; it returns the fixed _DaltavoBxName.
        /// </summary>
        public static string ap_DaltavoBusinessObjectName
        {
            get
            {
                return _DaltavoBxName;
            }
        }

    /// <summary>
    /// Explicit interface members, reachable only through an AB_IResolveAssemblies reference. Each
    /// passes the same ModuleUniquePart with a layer name and a suffix to
    /// AsmResolveHelper.GetAsmName, so changing ModuleUniquePart changes all four names at once.
    /// </summary>
    string AB_IResolveAssemblies.ap_BusinessProcessTypeName
    { 

    	get 
    	{ 
			// Business-process name built from ViewReferences, BusinessProcess and BP.
			return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess","BP");
    	}
	} 

    string AB_IResolveAssemblies.ap_DalTypeName
    { 

    	get 
    	{ 
			// Data-access name built from ViewReferences, DataAccessLayer and DALForSQL.
			return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer","DALForSQL");
    	}
	} 
    
    string AB_IResolveAssemblies.ap_ViewModelTypeName
    { 

    	get 
    	{ 
			// View-model name built from ViewReferences with ViewModel passed as both layer and
			// suffix.
			return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel","ViewModel");
    	}
	} 

    string AB_IResolveAssemblies.ap_DataMapsTypeName
    { 

    	get 
    	{ 
			// Data-maps name built from ViewReferences, DataMaps and Maps.
			return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps","Maps");
    	}
	}

    #endregion


    #region Local variables

    /// <summary>
    /// Module part shared by all four assembly-name lookups. Because it is const, its value is
    /// compiled into each use.
    /// </summary>
    private const string ModuleUniquePart = "ViewReferences";

    #endregion


    #endregion
}
}

/*
 * Defines a serializable job record with twenty-one values. Each value is declared once as a
 * static property metadata object, and the properties read and write it through base-class helpers
 * keyed by that object rather than through fields of their own. The static constructor builds each
 * metadata object from a name, a description resource string and a default, then calls
 * RG_DoStaticInit to gather entity information against this project's and the shared resource
 * classes. Each property carries display, length and required-field attributes whose limits must
 * agree with one another. SetJobOutput keeps the full output text privately while storing at most
 * 2048 characters, and the title, message-field and unique-name overrides build fallback text only
 * when nothing has been set.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Runtime.Serialization;
using DataAnnotation = System.ComponentModel.DataAnnotations;


using System.Reflection;
using System.Text;
using System.ComponentModel;


namespace NORSAVAN.JobsDataEntity
{
    /// <summary>
    /// Only members marked DataMember travel with the data contract, so the private _FullJobOutput
    /// and the static metadata fields are not serialized with an instance.
    /// </summary>
    [DataContract]
    public class JobsEntity : AB_BusinessObjectEntityBase
    {
        #region Constructors/Destructors
        /// <summary>
        /// Runs once, before the type is first used. Every metadata field is assigned here in the
        /// order the fields are declared, and RG_DoStaticInit runs only after all twenty-one exist.
        /// </summary>
        static JobsEntity()
        {
            // The first argument is spelled the same as the property that reads this field, for
            // example "JobID" for JobID, so a rename has to change both the property and this
            // string.
            JobIDProperty = am_CreatePropertyMetaData<Int32?>("JobID", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.JOBID, default(Int32?));
            MonitorIDProperty = am_CreatePropertyMetaData<Int32?>("MonitorID", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.MONITORID, default(Int32?));
            // String properties default to null, while the nullable Int32 and DateTime properties
            // default to null through default(T?).
            NameProperty = am_CreatePropertyMetaData<String>("Name", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.NAME, null);
            DescriptionProperty = am_CreatePropertyMetaData<String>("Description", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.DESCRIPTION, null);
            StatusProperty = am_CreatePropertyMetaData<String>("Status", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.STATUS, null);
            CurrentCommandProperty = am_CreatePropertyMetaData<String>("CurrentCommand", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.CURRENTCOMMAND, null);
            JobGroupProperty = am_CreatePropertyMetaData<String>("JobGroup", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.JOBGROUP, null);
            AssemblyURIProperty = am_CreatePropertyMetaData<String>("AssemblyURI", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.ASSEMBLYURI, null);
            AssemblyClassProperty = am_CreatePropertyMetaData<String>("AssemblyClass", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.ASSEMBLYCLASS, null);
            AssemblyCultureProperty = am_CreatePropertyMetaData<String>("AssemblyCulture", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.ASSEMBLYCULTURE, null);
            AssemblyVersionProperty = am_CreatePropertyMetaData<String>("AssemblyVersion", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.ASSEMBLYVERSION, null);
            AssemblyPublicKeyProperty = am_CreatePropertyMetaData<String>("AssemblyPublicKey", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.ASSEMBLYPUBLICKEY, null);
            ParametersProperty = am_CreatePropertyMetaData<String>("Parameters", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.PARAMETERS, null);
            // The two job dates and the two audit dates are all nullable, so an unstarted or
            // unfinished job can hold null rather than a placeholder date.
            JobStartedDateProperty = am_CreatePropertyMetaData<DateTime?>("JobStartedDate", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.JOBSTARTEDDATE, default(DateTime?));
            JobEndedDateProperty = am_CreatePropertyMetaData<DateTime?>("JobEndedDate", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.JOBENDEDDATE, default(DateTime?));
            CreateDateProperty = am_CreatePropertyMetaData<DateTime?>("CreateDate", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.CREATEDATE, default(DateTime?));
            CreateUserProperty = am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.CREATEUSER, null);
            LastChangedDateProperty = am_CreatePropertyMetaData<DateTime?>("LastChangedDate", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.LASTCHANGEDDATE, default(DateTime?));
            LastChangedUserProperty = am_CreatePropertyMetaData<String>("LastChangedUser", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.LASTCHANGEDUSER, null);
            // JobOutput gets metadata like any other property; the extra handling for long text
            // sits in SetJobOutput, not in the metadata.
            JobOutputProperty = am_CreatePropertyMetaData<String>("JobOutput", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.JOBOUTPUT, null);
            MonitorNameProperty = am_CreatePropertyMetaData<String>("MonitorName", NORSAVAN.JobMonitorShared.Properties.DescriptionResource.MONITORNAME, null);

            // Called last, so the entity information is gathered after every metadata field above
            // has been set.
            RG_DoStaticInit();
        }
        #endregion // Constructors/Destructors

        #region Entity Info
        /// <summary>
        /// Filled once through the out parameter in RG_DoStaticInit and returned unchanged by
        /// ap_EntityInfo for every instance.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Each field is written once in the static constructor and then passed by the matching
        /// property to the base-class get and set helpers; being public and static, they let other
        /// code name a property by its metadata object.
        /// </summary>
        public static AB_PropertyMetadata<Int32?> JobIDProperty;
        public static AB_PropertyMetadata<Int32?> MonitorIDProperty;
        public static AB_PropertyMetadata<String> NameProperty;
        public static AB_PropertyMetadata<String> DescriptionProperty;
        public static AB_PropertyMetadata<String> StatusProperty;
        public static AB_PropertyMetadata<String> CurrentCommandProperty;
        public static AB_PropertyMetadata<String> JobGroupProperty;
        public static AB_PropertyMetadata<String> AssemblyURIProperty;
        public static AB_PropertyMetadata<String> AssemblyClassProperty;
        public static AB_PropertyMetadata<String> AssemblyCultureProperty;
        public static AB_PropertyMetadata<String> AssemblyVersionProperty;
        public static AB_PropertyMetadata<String> AssemblyPublicKeyProperty;
        public static AB_PropertyMetadata<String> ParametersProperty;
        public static AB_PropertyMetadata<DateTime?> JobStartedDateProperty;
        public static AB_PropertyMetadata<DateTime?> JobEndedDateProperty;
        public static AB_PropertyMetadata<DateTime?> CreateDateProperty;
        public static AB_PropertyMetadata<String> CreateUserProperty;
        public static AB_PropertyMetadata<DateTime?> LastChangedDateProperty;
        public static AB_PropertyMetadata<String> LastChangedUserProperty;
        public static AB_PropertyMetadata<String> JobOutputProperty;
        public static AB_PropertyMetadata<String> MonitorNameProperty;

        /// <summary>
        /// Passes this type and four resource types, first the message resources of this project
        /// and the shared project, then their description resources, and receives the result in
        /// _EntityInfo.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // The order of the resource types in this call is kept as shown; _EntityInfo is set
            // only through the final out argument.
            am_GetPropertyInfo(typeof(JobsEntity),
                typeof(NORSAVAN.JobsDataEntity.Properties.MessageResource),
                typeof(NORSAVAN.JobMonitorShared.Properties.MessageResource),
                typeof(NORSAVAN.JobsDataEntity.Properties.DescriptionResource),
                typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource),
                out _EntityInfo);
        }

        /// <summary>
        /// Static data exposed through an instance override, so every JobsEntity object reports the
        /// same entity information.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }

        }
        #endregion //EntityInfo
        #region Primary Key 
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_DoNotCopy]
        [DataAnnotation.Display(Name = "JOBID", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
		[DataMember]
        public Int32? JobID
        {
            // There is no backing field. The value is read and written through the base-class
            // helpers with JobIDProperty, and every property below follows the same pattern with
            // its own metadata field.
            get { return am_GetPropertyValue<Int32?>(JobIDProperty); }
            set { am_SetPropertyValue<Int32?>(JobIDProperty, value); }
            
        }
        #endregion //Primary Key
        #region Foreign Key 
        /// <summary>
        /// Uses the same ten-digit limit as JobID. It is nullable, so a job object can exist
        /// without a monitor value.
        /// </summary>
        [DataAnnotation.Display(Name = "MONITORID", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
		[DataMember]
        public Int32? MonitorID
        {
            get { return am_GetPropertyValue<Int32?>(MonitorIDProperty); }
            set { am_SetPropertyValue<Int32?>(MonitorIDProperty, value); }
        }
        #endregion //Foreign Key
        #region Schema Property 
        /// <summary>
        /// Required by both the framework attribute and the DataAnnotations attribute, and limited
        /// to 256 in both length attributes. When changing a limit, change StringLength and
        /// AB_Length together so the two validations agree.
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "NAME", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String Name
        {
            get { return am_GetPropertyValue<String>(NameProperty); }
            set { am_SetPropertyValue<String>(NameProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Optional, with the larger 2048 limit that Parameters and JobOutput share.
        /// </summary>
        [DataAnnotation.Display(Name = "DESCRIPTION", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(2048)]
        [AB_Length(2048, "BasicLengthError")]
		[DataMember]
        public String Description
        {
            get { return am_GetPropertyValue<String>(DescriptionProperty); }
            set { am_SetPropertyValue<String>(DescriptionProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Required free text up to 256 characters; this class enforces no set of allowed values.
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "STATUS", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String Status
        {
            get { return am_GetPropertyValue<String>(StatusProperty); }
            set { am_SetPropertyValue<String>(StatusProperty, value); }         
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Optional, up to 256 characters.
        /// </summary>
        [DataAnnotation.Display(Name = "CURRENTCOMMAND", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String CurrentCommand
        {
            get { return am_GetPropertyValue<String>(CurrentCommandProperty); }
            set { am_SetPropertyValue<String>(CurrentCommandProperty, value); }
            
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Optional, up to 256 characters, with the same attributes as CurrentCommand.
        /// </summary>
        [DataAnnotation.Display(Name = "JOBGROUP", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String JobGroup
        {
            get { return am_GetPropertyValue<String>(JobGroupProperty); }
            set { am_SetPropertyValue<String>(JobGroupProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// AssemblyURI, AssemblyClass, AssemblyCulture and AssemblyVersion are all required; the
        /// URI and class allow 256 characters, while culture and version allow 128.
        /// </summary>
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "ASSEMBLYURI", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String AssemblyURI
        {
            get { return am_GetPropertyValue<String>(AssemblyURIProperty); }
            set { am_SetPropertyValue<String>(AssemblyURIProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "ASSEMBLYCLASS", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String AssemblyClass
        {
            get { return am_GetPropertyValue<String>(AssemblyClassProperty); }
            set { am_SetPropertyValue<String>(AssemblyClassProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "ASSEMBLYCULTURE", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
		[DataMember]
        public String AssemblyCulture
        {
            get { return am_GetPropertyValue<String>(AssemblyCultureProperty); }
            set { am_SetPropertyValue<String>(AssemblyCultureProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_RequiredField("BasicRequiredFieldError")]
        [DataAnnotation.Required()]
        [DataAnnotation.Display(Name = "ASSEMBLYVERSION", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
		[DataMember]
        public String AssemblyVersion
        {
            get { return am_GetPropertyValue<String>(AssemblyVersionProperty); }
            set { am_SetPropertyValue<String>(AssemblyVersionProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Unlike the other assembly values this one is optional, and it is still limited to 128
        /// characters.
        /// </summary>
        [DataAnnotation.Display(Name = "ASSEMBLYPUBLICKEY", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
		[DataMember]
        public String AssemblyPublicKey
        {
            get { return am_GetPropertyValue<String>(AssemblyPublicKeyProperty); }
            set { am_SetPropertyValue<String>(AssemblyPublicKeyProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Optional text up to 2048 characters, held as a single string with no parsing in this
        /// class.
        /// </summary>
        [DataAnnotation.Display(Name = "PARAMETERS", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(2048)]
        [AB_Length(2048, "BasicLengthError")]
		[DataMember]
        public String Parameters
        {
            get { return am_GetPropertyValue<String>(ParametersProperty); }
            set { am_SetPropertyValue<String>(ParametersProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Carries AB_DoNotCopy like JobID, JobEndedDate and JobOutput. Date properties have no
        /// length attributes.
        /// </summary>
        [AB_DoNotCopy]
        [DataAnnotation.Display(Name = "JOBSTARTEDDATE", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
		[DataMember]
        public DateTime? JobStartedDate
        {
            get { return am_GetPropertyValue<DateTime?>(JobStartedDateProperty); }
            set { am_SetPropertyValue<DateTime?>(JobStartedDateProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_DoNotCopy]
        [DataAnnotation.Display(Name = "JOBENDEDDATE", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
		[DataMember]
        public DateTime? JobEndedDate
        {
            get { return am_GetPropertyValue<DateTime?>(JobEndedDateProperty); }
            set { am_SetPropertyValue<DateTime?>(JobEndedDateProperty, value); }
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// AB_CreateDate, AB_CreateUser, AB_LastChangeDate and AB_LastChangeUser mark these four
        /// properties as the record's create and change stamps; the two user stamps keep the
        /// 256-character limit.
        /// </summary>
        [AB_CreateDate]
        [DataAnnotation.Display(Name = "CREATEDATE", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
		[DataMember]
        public DateTime? CreateDate
        {
            get { return am_GetPropertyValue<DateTime?>(CreateDateProperty); }
            set { am_SetPropertyValue<DateTime?>(CreateDateProperty, value); }
            
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_CreateUser]
        [DataAnnotation.Display(Name = "CREATEUSER", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String CreateUser
        {
            get { return am_GetPropertyValue<String>(CreateUserProperty); }
            set { am_SetPropertyValue<String>(CreateUserProperty, value); }
            
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_LastChangeDate]
        [DataAnnotation.Display(Name = "LASTCHANGEDDATE", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
		[DataMember]
        public DateTime? LastChangedDate
        {
            get { return am_GetPropertyValue<DateTime?>(LastChangedDateProperty); }
            set { am_SetPropertyValue<DateTime?>(LastChangedDateProperty, value); }
            
        }
        #endregion //Schema Property

        #region Schema Property 
        [AB_LastChangeUser]
        [DataAnnotation.Display(Name = "LASTCHANGEDUSER", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String LastChangedUser
        {
            get { return am_GetPropertyValue<String>(LastChangedUserProperty); }
            set { am_SetPropertyValue<String>(LastChangedUserProperty, value); }
            
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Holds at most 2048 characters when filled through SetJobOutput. Assigning it directly
        /// skips that method, so no truncation happens and _FullJobOutput is left as it was.
        /// </summary>
        [DataAnnotation.Display(Name = "JOBOUTPUT", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [AB_DoNotCopy]
        [DataAnnotation.StringLength(2048)]
        [AB_Length(2048, "BasicLengthError")]
		[DataMember]
        public String JobOutput
        {
            get { return am_GetPropertyValue<String>(JobOutputProperty); }
            set { am_SetPropertyValue<String>(JobOutputProperty, value); }
        }
        /// <summary>
        /// Untruncated text from the last SetJobOutput call. It is null until that method runs and
        /// is never serialized, because it has no DataMember attribute.
        /// </summary>
        private string _FullJobOutput = null;
        /// <summary>
        /// Stores the full text privately and at most the first 2048 characters in JobOutput. For
        /// example, a 5000-character string leaves all 5000 in _FullJobOutput and characters 0 to
        /// 2047 in JobOutput, while a 300-character string is kept whole in both.
        /// </summary>
        public void SetJobOutput(string jobOutput)
        {
            // Null becomes an empty string, so both fields end up empty rather than null and the
            // Length check below cannot throw.
            if (jobOutput == null) { jobOutput = ""; }
            _FullJobOutput = jobOutput;
            // The 2048 here repeats the StringLength and AB_Length limits on JobOutput and must
            // change with them; a string of exactly 2048 characters takes the first branch and is
            // stored whole.
            JobOutput = (jobOutput.Length <= 2048) ? jobOutput : jobOutput.Substring(0, 2048);
        }
        #endregion //Schema Property

        #region Schema Property 
        /// <summary>
        /// Optional, up to 256 characters. Nothing in this class fills it from MonitorID.
        /// </summary>
        [DataAnnotation.Display(Name = "MONITORNAME", ResourceType = typeof(NORSAVAN.JobMonitorShared.Properties.DescriptionResource))]
        [DataAnnotation.StringLength(256)]
        [AB_Length(256, "BasicLengthError")]
		[DataMember]
        public String MonitorName
        {
            get { return am_GetPropertyValue<String>(MonitorNameProperty); }
            set { am_SetPropertyValue<String>(MonitorNameProperty, value); }
        }
        #endregion //Schema Property

        /// <summary>
        /// A title given through the setter always wins. Otherwise the getter builds one from
        /// ap_TitleMode on every read and never stores it.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // IsNullOrEmpty treats an assigned empty string the same as a title that was never
                // set.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder sb = new StringBuilder();



                    // Add, Copy and Undefined share the new-record text, and Edit and Browser both
                    // use the open text, with Browser adding a trailing space. Any mode not listed
                    // leaves the builder empty, so the title becomes an empty string.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.ModeAdd:
                        case AB_TitleMode.ModeCopy:
                        case AB_TitleMode.ModeUndefined://standard for main entities
                            sb.AppendFormat("{0}", NORSAVAN.JobMonitorShared.Properties.MessageResource.TITLENEW);
                            break;
                        case AB_TitleMode.ModeDisplay:
                            sb.AppendFormat("{0}", NORSAVAN.JobMonitorShared.Properties.MessageResource.TITLEDISPLAY);
                            break;
                        case AB_TitleMode.ModeEdit:
                            sb.AppendFormat("{0}", NORSAVAN.JobMonitorShared.Properties.MessageResource.TITLEOPEN);
                            break;
                        case AB_TitleMode.ModeSubBrowser:
                            sb.AppendFormat("{0}", NORSAVAN.JobMonitorShared.Properties.MessageResource.TITLESUBBROWSER);
                            break;
                        case AB_TitleMode.ModeBrowser:
                            sb.AppendFormat("{0} ", NORSAVAN.JobMonitorShared.Properties.MessageResource.TITLEOPEN);
                            break;
                    }
                    return sb.ToString();
                }
                else
                {
                    return base.ap_Title;
                }
            }
            // Assigning null or an empty string brings back the built fallback, since the getter
            // tests with IsNullOrEmpty.
            set { base.ap_Title = value; }
        }

        public override string ap_MessageField
        {
            get
            {
                // Like ap_Title, an empty string counts as not set.
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Reads ap_Title, so the result follows the current title mode. A title of X
                    // gives "X" with the quotes included, and an empty title gives just two quote
                    // characters.
                    return "\"" + ap_Title + "\"";
                }
                else
                {
                    return base.ap_MessageField;
                }
            }
            set { base.ap_MessageField = value; }
        }

        /// <summary>
        /// Falls back to the fixed text "Jobs - " whenever no unique name has been set; that text
        /// ends in a separator with nothing after it.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Jobs - ";
                } else
                {
                    return base.ap_UniqueName;
                }
            }
            set { base.ap_UniqueName = value; }
        }
    }//End of class JobsEntity

} //end of root namespace NORSAVAN.JobsDataEntity


namespace NORSAVAN.JobsDataEntity.Properties
{
    using System;
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DescriptionResource {
        
        /// <summary>
        /// Created on the first read of ResourceManager and reused for every later read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is assigned; only the Culture setter writes it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create instances;
        /// every member shown is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DescriptionResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without a lock. Two threads reading at once may each build a
                // manager, and the last assignment is the one kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace and class name of the embedded
                    // resource in this assembly, or resource lookups through this manager will not
                    // find it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.JobsDataEntity.Properties.DescriptionResource", typeof(DescriptionResource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResource {
        
        /// <summary>
        /// Works the same way as DescriptionResource but over the message resources.
        /// RG_DoStaticInit passes both this class and the shared message resource class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name points at the message resources embedded in this assembly,
                    // matching this class's namespace and name.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NORSAVAN.JobsDataEntity.Properties.MessageResource", typeof(MessageResource).Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}

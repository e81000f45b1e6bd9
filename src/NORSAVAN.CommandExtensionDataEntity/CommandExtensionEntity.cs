/*
 * Defines a serializable record for one command extension row tied to a module. Every field is a
 * public property whose get and set go through the base class's am_GetPropertyValue and
 * am_SetPropertyValue with a static metadata field, rather than through a private backing field. A
 * static constructor builds all those metadata fields first, then has am_GetPropertyInfo assemble
 * the shared _EntityInfo from the type and four resource classes. Attributes on each property
 * declare key, required and length rules. Three overrides supply fallback title, message and
 * unique-name text whenever the base value is null or empty.
 */
using System.Runtime.Serialization;
using System.Text;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.CommandExtensionDataEntity
{
	/// <summary>
	/// Marked DataContract, so only members with DataMemberAttribute are serialized. Here that is
	/// every data property; the static metadata fields and _EntityInfo are not sent.
	/// </summary>
	[DataContractAttribute]
	public class CommandExtensionEntity : AB_BusinessObjectEntityBase
	{
        #region Entity Info

        /// <summary>
        /// Shared by all instances; written only through the out parameter in RG_DoStaticInit and
        /// read only by ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// Every instance returns the same static object reference, not per-instance data.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}

        /// <summary>
        /// Runs once before the type is first used. It assigns every metadata field and only then
        /// calls RG_DoStaticInit, so _EntityInfo is never built while any of these fields is still
        /// null.
        /// </summary>
        static CommandExtensionEntity()
        {
            // Each call pairs a name string with a generic value type and a description from the
            // shared resource class. The type argument must match the property's type (String or
            // Int32?) for the typed accessors below to compile. The name strings are written to
            // match the property names, and the compiler will not keep a string in step when a
            // property is renamed.
            CommandIDProperty = am_CreatePropertyMetaData<System.String>("CommandID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMANDID, null);
            ModuleNumberProperty = am_CreatePropertyMetaData<System.Int32?>("ModuleNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENUMBER, null);
            PathProperty = am_CreatePropertyMetaData<System.String>("Path", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PATH, null);
            CommandProperty = am_CreatePropertyMetaData<System.String>("Command", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMMAND, null);
            SystemFlagProperty = am_CreatePropertyMetaData<System.String>("SystemFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMFLAG, null);
            CreateDateProperty = am_CreatePropertyMetaData<System.Int32?>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = am_CreatePropertyMetaData<System.Int32?>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateUserProperty = am_CreatePropertyMetaData<System.String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            CreateSystemUserProperty = am_CreatePropertyMetaData<System.String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            CreateJobProperty = am_CreatePropertyMetaData<System.String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = am_CreatePropertyMetaData<System.String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            LastChangeDateProperty = am_CreatePropertyMetaData<System.Int32?>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = am_CreatePropertyMetaData<System.Int32?>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
            LastChangeUserProperty = am_CreatePropertyMetaData<System.String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeSystemUserProperty = am_CreatePropertyMetaData<System.String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            LastChangeJobProperty = am_CreatePropertyMetaData<System.String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = am_CreatePropertyMetaData<System.String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
            ActiveFlagProperty = am_CreatePropertyMetaData<System.String>("ActiveFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVEFLAG, null);
            ActiveChangeDateProperty = am_CreatePropertyMetaData<System.Int32?>("ActiveChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEDATE, null);
            ActiveChangeTimeProperty = am_CreatePropertyMetaData<System.Int32?>("ActiveChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGETIME, null);
            ActiveChangeUserProperty = am_CreatePropertyMetaData<System.String>("ActiveChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEUSER, null);
            ActiveChangeSystemUserProperty = am_CreatePropertyMetaData<System.String>("ActiveChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
            ActiveChangeJobProperty = am_CreatePropertyMetaData<System.String>("ActiveChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOB, null);
            ActiveChangeJobNumberProperty = am_CreatePropertyMetaData<System.String>("ActiveChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);

            // Must stay after the last assignment; moving it up would pass am_GetPropertyInfo a
            // type whose metadata fields are partly unset.
            RG_DoStaticInit();
        }

        private static void RG_DoStaticInit()
        {
            // Resource classes go in this order: this project's messages, shared messages, this
            // project's descriptions, shared descriptions. The finished info comes back through
            // the out parameter into _EntityInfo.
            am_GetPropertyInfo(
                   typeof(CommandExtensionEntity),
                   typeof(NORSAVAN.CommandExtensionDataEntity.Properties.MessageResource),
                   typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource),
                   typeof(NORSAVAN.CommandExtensionDataEntity.Properties.DescriptionResource),
                   typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                   out _EntityInfo
               );
        }

        #endregion Entity Info

        #region Properties

        [DataMemberAttribute]
		[AB_Key(ap_IsAutoGenerated = true)]
		[AB_DoNotCopy]
		[AB_RequiredField("BasicRequiredFieldError")]
		[AB_Length(20, "BasicLengthError")]
		public System.String CommandID
		{
			get
			{
				return am_GetPropertyValue(CommandIDProperty);
			}
			set
			{
				am_SetPropertyValue(CommandIDProperty, value);
			}
		}
		/// <summary>
		/// Static handle used by both accessors. It is public, so other code can refer to this
		/// property without a string, and it is null until the static constructor assigns it.
		/// </summary>
		public static AB_PropertyMetadata<System.String> CommandIDProperty;

		/// <summary>
		/// Second key part. As an Int32?, an unset module is null rather than zero. The
		/// 10-character limit matches the ten digits of Int32.MaxValue, 2147483647.
		/// </summary>
		[DataMemberAttribute]
		[AB_Key(ap_IsAutoGenerated = true)]
		[AB_DoNotCopy]
		[AB_RequiredField("BasicRequiredFieldError")]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? ModuleNumber
		{
			get
			{
				return am_GetPropertyValue(ModuleNumberProperty);
			}
			set
			{
				am_SetPropertyValue(ModuleNumberProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.Int32?> ModuleNumberProperty;

		/// <summary>
		/// Optional, with no required attribute, and capped at 250 characters; Command below has
		/// the same rules.
		/// </summary>
		[DataMemberAttribute]
		[AB_Length(250, "BasicLengthError")]
		public System.String Path
		{
			get
			{
				return am_GetPropertyValue(PathProperty);
			}
			set
			{
				am_SetPropertyValue(PathProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> PathProperty;

		[DataMemberAttribute]
		[AB_Length(250, "BasicLengthError")]
		public System.String Command
		{
			get
			{
				return am_GetPropertyValue(CommandProperty);
			}
			set
			{
				am_SetPropertyValue(CommandProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> CommandProperty;

		/// <summary>
		/// One-character flag; only its length is declared, and this class restricts its value in
		/// no other way.
		/// </summary>
		[DataMemberAttribute]
		[AB_Length(1, "BasicLengthError")]
		public System.String SystemFlag
		{
			get
			{
				return am_GetPropertyValue(SystemFlagProperty);
			}
			set
			{
				am_SetPropertyValue(SystemFlagProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> SystemFlagProperty;

		/// <summary>
		/// The create, last change and active change groups each hold date and time as nullable
		/// integers limited to 10 digits, and user, system user and job as text of up to 10
		/// characters. No code in this class fills them.
		/// </summary>
		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? CreateDate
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
		public static AB_PropertyMetadata<System.Int32?> CreateDateProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? CreateTime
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
		public static AB_PropertyMetadata<System.Int32?> CreateTimeProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String CreateUser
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
		public static AB_PropertyMetadata<System.String> CreateUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String CreateSystemUser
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
		public static AB_PropertyMetadata<System.String> CreateSystemUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String CreateJob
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
		public static AB_PropertyMetadata<System.String> CreateJobProperty;

		/// <summary>
		/// Job numbers are capped at 6 characters, shorter than the other audit text;
		/// LastChangeJobNumber and ActiveChangeJobNumber share this limit.
		/// </summary>
		[DataMemberAttribute]
		[AB_Length(6, "BasicLengthError")]
		public System.String CreateJobNumber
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
		public static AB_PropertyMetadata<System.String> CreateJobNumberProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? LastChangeDate
		{
			get
			{
				return am_GetPropertyValue(LastChangeDateProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeDateProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.Int32?> LastChangeDateProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? LastChangeTime
		{
			get
			{
				return am_GetPropertyValue(LastChangeTimeProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeTimeProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.Int32?> LastChangeTimeProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String LastChangeUser
		{
			get
			{
				return am_GetPropertyValue(LastChangeUserProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeUserProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> LastChangeUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String LastChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue(LastChangeSystemUserProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeSystemUserProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> LastChangeSystemUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String LastChangeJob
		{
			get
			{
				return am_GetPropertyValue(LastChangeJobProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeJobProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> LastChangeJobProperty;

		[DataMemberAttribute]
		[AB_Length(6, "BasicLengthError")]
		public System.String LastChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue(LastChangeJobNumberProperty);
			}
			set
			{
				am_SetPropertyValue(LastChangeJobNumberProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> LastChangeJobNumberProperty;

		/// <summary>
		/// One-character flag like SystemFlag; the ActiveChange fields that follow form their own
		/// audit group.
		/// </summary>
		[DataMemberAttribute]
		[AB_Length(1, "BasicLengthError")]
		public System.String ActiveFlag
		{
			get
			{
				return am_GetPropertyValue(ActiveFlagProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveFlagProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> ActiveFlagProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? ActiveChangeDate
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeDateProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeDateProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.Int32?> ActiveChangeDateProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.Int32? ActiveChangeTime
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeTimeProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeTimeProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.Int32?> ActiveChangeTimeProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String ActiveChangeUser
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeUserProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeUserProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> ActiveChangeUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String ActiveChangeSystemUser
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeSystemUserProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeSystemUserProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> ActiveChangeSystemUserProperty;

		[DataMemberAttribute]
		[AB_Length(10, "BasicLengthError")]
		public System.String ActiveChangeJob
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeJobProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeJobProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> ActiveChangeJobProperty;

		[DataMemberAttribute]
		[AB_Length(6, "BasicLengthError")]
		public System.String ActiveChangeJobNumber
		{
			get
			{
				return am_GetPropertyValue(ActiveChangeJobNumberProperty);
			}
			set
			{
				am_SetPropertyValue(ActiveChangeJobNumberProperty, value);
			}
		}
		public static AB_PropertyMetadata<System.String> ActiveChangeJobNumberProperty;

		#endregion

        // Override class AB_BusinessObjectEntityBase property ap_Title
        public override string ap_Title
        {
            get
            {
                // The built title is returned but never stored, so it is rebuilt on each read and
                // follows ap_TitleMode. Assigning a non-empty title fixes it; assigning null or an
                // empty string brings back the built one.
                if (string.IsNullOrEmpty(base.ap_Title))
				{
					StringBuilder title = new StringBuilder();

					// For example, a record in Display mode gets the shared TitleDisplay text
					// alone; no key value such as CommandID is added.
					switch (ap_TitleMode)
					{
						// New, Undefined and CloneTemplate share one label, so a cloned template
						// shows the same title as a fresh record.
						case AB_TitleMode.New:
						// case AB_TitleMode.Undefined: is AB_TitleMode.Default (0) in OBMERA.Core.NORSAVAN.Base, the default(AB_TitleMode) label below
						case AB_TitleMode.CloneTemplate:
							title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
							break;
						case AB_TitleMode.Display:
							title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
							break;
						case AB_TitleMode.Open:
							title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
						case AB_TitleMode.Subbrowser:
							title.AppendFormat("{0}", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
							break;
						// This label is the enum's zero value. Its text is TitleOpen followed by a
						// space, unlike the Open case.
						case default(AB_TitleMode):
							title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
							break;
					}
                    // A mode that matches no label leaves the builder empty, so the getter returns
                    // an empty string rather than null.
                    return title.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                // Writes straight to the base value, which the getter checks first.
                base.ap_Title = value;
            }
        }

        // Override class AB_BusinessObjectEntityBase property ap_MessageField
        public override string ap_MessageField
        {
            get
            {
                // With no message field set, messages fall back to naming the record by its title.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Reads the overridden ap_Title, so the built title is used. A title of Edit
                    // gives Edit wrapped in literal double-quote characters. If the title is empty
                    // too, the result is just the two quote characters.
                    return "\"" + ap_Title + "\"";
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


		// Override class AB_BusinessObjectBase property ap_UniqueName
		public override string ap_UniqueName
		{
			get
			{
				// Falls back to a fixed name that pairs a readable label with a bracketed schema
				// and table name; the fallback is never written to the base.
				if (string.IsNullOrEmpty(base.ap_UniqueName))
					return @"Command Extension - [dbo].[FWCX]";
				else
					return base.ap_UniqueName;
			}
			// A non-empty value overrides the fallback; null or an empty string restores it.
			set { base.ap_UniqueName = value; }
		}
	}
}

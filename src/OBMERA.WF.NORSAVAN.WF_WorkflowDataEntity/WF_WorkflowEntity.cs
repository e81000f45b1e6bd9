/*
 * Defines a serializable entity for a workflow definition. Its public properties hold no values of
 * their own; they read and write through the base class's am_GetPropertyValue and
 * am_SetPropertyValue, each keyed by a static metadata field. The static constructor creates all
 * those metadata fields first and only then calls RG_DoStaticInit, which fills the shared entity
 * info that ap_EntityInfo returns to every instance. Title, message field and unique name fall
 * back to values computed on each read whenever the base value is empty, so they follow the
 * current Description and title mode until a caller sets them explicitly.
 */
namespace OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity
{
	using OBMERA.Core.NORSAVAN.Base;
	using Properties;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.Serialization;
	
	/// <summary>
	/// Only members marked DataMember are serialized, so ReferenceNamespace, which has none, is
	/// left out of the contract.
	/// </summary>
	[DataContract]
	public class WF_WorkflowEntity : AB_BusinessObjectEntityBase
	{
		#region ------------------------- static private loading methods -----------------------------
		
		/// <summary>
		/// Shared by every instance and assigned only through the out parameter in RG_DoStaticInit,
		/// so it stays null until the static constructor has made that call.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;

		/// <summary>
		/// One metadata object per stored property, created in the static constructor and passed to
		/// the base getter and setter as the key for that property's value; the string name given
		/// to am_CreatePropertyMetaData must stay in step with the property it serves.
		/// </summary>
		public static AB_PropertyMetadata<System.Guid?> WorkflowIdProperty;
		public static AB_PropertyMetadata<System.String> WorkflowAreaProperty;
		public static AB_PropertyMetadata<System.String> WorkflowProperty;
		public static AB_PropertyMetadata<System.String> DescriptionProperty;
		public static AB_PropertyMetadata<System.Int32?> DefaultPriorityProperty;
		public static AB_PropertyMetadata<System.String> DefaultStatusProperty;
		public static AB_PropertyMetadata<System.Guid?> DefaultInstanceFieldSetIdProperty;
		public static AB_PropertyMetadata<System.String> WorkflowXamlToLoadProperty;
		public static AB_PropertyMetadata<System.String> NamespaceProperty;
		public static AB_PropertyMetadata<System.DateTime?> CreateDateTimeProperty;
		public static AB_PropertyMetadata<System.String> CreateUserProperty;
		public static AB_PropertyMetadata<System.DateTime?> LastChangeDateTimeProperty;
		public static AB_PropertyMetadata<System.String> LastChangeUserProperty;
		public static AB_PropertyMetadata<System.String> IsDeletedProperty;
		public static AB_PropertyMetadata<System.DateTime?> DeletedDateTimeProperty;
		public static AB_PropertyMetadata<System.String> DeletedUserProperty;
		public static AB_PropertyMetadata<System.Int32?> ResponsibleUserGroupIdProperty;

		/// <summary>
		/// Returns the static entity info rather than per-instance data, so all instances share the
		/// same info built from this type and its resource classes.
		/// </summary>
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return _EntityInfo;
			}
		}
		
		/// <summary>
		/// Marked as the key with ap_AutoGenerateNewGuid set and excluded from copies by
		/// AB_DoNotCopy; being nullable, it reads null until a value is set.
		/// </summary>
		[AB_Key( ap_AutoGenerateNewGuid=true)]
		[AB_DoNotCopy()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "WORKFLOWID")]
		[DataMember]
		public System.Guid? WorkflowId
		{
			get
			{
				// Each getter and setter passes its own metadata field; pointing one at another
				// property's field would read or overwrite that other property's value.
				return this.am_GetPropertyValue(WorkflowIdProperty);
			}
			set
			{
				this.am_SetPropertyValue(WorkflowIdProperty, value);
			}
		}
		
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "WORKFLOWAREA")]
		[DataMember]
		public string WorkflowArea
		{
			get
			{
				return this.am_GetPropertyValue(WorkflowAreaProperty);
			}
			set
			{
				this.am_SetPropertyValue(WorkflowAreaProperty, value);
			}
		}
		
		/// <summary>
		/// Workflow and Description carry both the framework's AB_RequiredField and the
		/// data-annotation Required attribute, and data-annotation validation treats a null or
		/// empty string as missing.
		/// </summary>
		[AB_RequiredField("BasicRequiredFieldError"), Required()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "WORKFLOW")]
		[DataMember]
		public string Workflow
		{
			get
			{
				return this.am_GetPropertyValue(WorkflowProperty);
			}
			set
			{
				this.am_SetPropertyValue(WorkflowProperty, value);
			}
		}
		
		/// <summary>
		/// Besides being required, this value is appended to the generated title in ap_Title, so
		/// changing it also changes the fallback title and message field.
		/// </summary>
		[AB_RequiredField("BasicRequiredFieldError"), Required()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DESCRIPTION")]
		[DataMember]
		public string Description
		{
			get
			{
				return this.am_GetPropertyValue(DescriptionProperty);
			}
			set
			{
				this.am_SetPropertyValue(DescriptionProperty, value);
			}
		}
		
		/// <summary>
		/// Required, limited to length 10 by AB_Length and tied to create mode by
		/// AB_DefaultValueUse; its metadata default is set in the static constructor.
		/// </summary>
		[AB_RequiredField("BasicRequiredFieldError"), Required()]
		[AB_DefaultValueUse(AB_RecordMode.AB_Create)]
		[AB_Length(10, "BasicLengthError")]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DEFAULTPRIORITY")]
		[DataMember]
		public System.Int32? DefaultPriority
		{
			get
			{
				return this.am_GetPropertyValue(DefaultPriorityProperty);
			}
			set
			{
				this.am_SetPropertyValue(DefaultPriorityProperty, value);
			}
		}
		
		[AB_RequiredField("BasicRequiredFieldError"), Required()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DEFAULTSTATUS")]
		[DataMember]
		public string DefaultStatus
		{
			get
			{
				return this.am_GetPropertyValue(DefaultStatusProperty);
			}
			set
			{
				this.am_SetPropertyValue(DefaultStatusProperty, value);
			}
		}
		
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DEFAULTINSTANCEFIELDSETID")]
		[DataMember]
		public System.Guid? DefaultInstanceFieldSetId
		{
			get
			{
				return this.am_GetPropertyValue(DefaultInstanceFieldSetIdProperty);
			}
			set
			{
				this.am_SetPropertyValue(DefaultInstanceFieldSetIdProperty, value);
			}
		}
		
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "WORKFLOWXAMLTOLOAD")]
		[DataMember]
		public string WorkflowXamlToLoad
		{
			get
			{
				return this.am_GetPropertyValue(WorkflowXamlToLoadProperty);
			}
			set
			{
				this.am_SetPropertyValue(WorkflowXamlToLoadProperty, value);
			}
		}
		
		/// <summary>
		/// Marked AlwaysPass for broadcasting, and it is also the input to the computed
		/// ReferenceNamespace below.
		/// </summary>
		[AB_BroadcastMember(AB_DataShouldBePassed.AlwaysPass)]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "NAMESPACE")]
		[DataMember]
		public string Namespace
		{
			get
			{
				return this.am_GetPropertyValue(NamespaceProperty);
			}
			set
			{
				this.am_SetPropertyValue(NamespaceProperty, value);
			}
		}

		/// <summary>
		/// Gets the ReferenceNamespace virtual property.
		/// </summary>
		[AB_VirtualMember()]
		[AB_BroadcastMember(AB_DataShouldBePassed.AlwaysPass)]
		public string ReferenceNamespace
		{
			get
			{
				// Computed on each read, with no metadata field, no setter and no DataMember, so
				// it is never stored. For Namespace "Sales" it returns
				// "WF_WorkflowInstance.Sales"; string.Format writes a null Namespace as empty,
				// giving "WF_WorkflowInstance.".
				return string.Format("{0}.{1}","WF_WorkflowInstance", Namespace);
			}
		}
		
		/// <summary>
		/// The audit fields carry the framework's create, last-change and deleted marker
		/// attributes, with nullable date-times that read null until set.
		/// </summary>
		[AB_CreateDate()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "CREATEDATETIME")]
		[DataMember]
		public System.DateTime? CreateDateTime
		{
			get
			{
				return this.am_GetPropertyValue(CreateDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue(CreateDateTimeProperty, value);
			}
		}
		
		/// <summary>
		/// The three user-name fields, CreateUser, LastChangeUser and DeletedUser, are each capped
		/// at 128 characters by both AB_Length and StringLength.
		/// </summary>
		[AB_CreateUser()]
		[AB_Length(128, "BasicLengthError")]
		[StringLength(128)]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "CREATEUSER")]
		[DataMember]
		public string CreateUser
		{
			get
			{
				return this.am_GetPropertyValue(CreateUserProperty);
			}
			set
			{
				this.am_SetPropertyValue(CreateUserProperty, value);
			}
		}
		
		[AB_LastChangeDate()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "LASTCHANGEDATETIME")]
		[DataMember]
		public System.DateTime? LastChangeDateTime
		{
			get
			{
				return this.am_GetPropertyValue(LastChangeDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue(LastChangeDateTimeProperty, value);
			}
		}
		
		[AB_LastChangeUser()]
		[AB_Length(128, "BasicLengthError")]
		[StringLength(128)]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "LASTCHANGEUSER")]
		[DataMember]
		public string LastChangeUser
		{
			get
			{
				return this.am_GetPropertyValue(LastChangeUserProperty);
			}
			set
			{
				this.am_SetPropertyValue(LastChangeUserProperty, value);
			}
		}
		
		/// <summary>
		/// Stored as a one-character string rather than a bool, limited to length 1 by both
		/// attributes, and it carries no deleted marker attribute, unlike DeletedDateTime and
		/// DeletedUser.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[StringLength(1)]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "ISDELETED")]
		[DataMember]
		public string IsDeleted
		{
			get
			{
				return this.am_GetPropertyValue(IsDeletedProperty);
			}
			set
			{
				this.am_SetPropertyValue(IsDeletedProperty, value);
			}
		}
		
		[AB_DeletedDate()]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DELETEDDATETIME")]
		[DataMember]
		public System.DateTime? DeletedDateTime
		{
			get
			{
				return this.am_GetPropertyValue(DeletedDateTimeProperty);
			}
			set
			{
				this.am_SetPropertyValue(DeletedDateTimeProperty, value);
			}
		}
		
		[AB_DeletedUser()]
		[AB_Length(128, "BasicLengthError")]
		[StringLength(128)]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "DELETEDUSER")]
		[DataMember]
		public string DeletedUser
		{
			get
			{
				return this.am_GetPropertyValue(DeletedUserProperty);
			}
			set
			{
				this.am_SetPropertyValue(DeletedUserProperty, value);
			}
		}
		
		/// <summary>
		/// Optional nullable integer with no required attribute, limited to length 10 by AB_Length.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[Display(ResourceType = typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource), Name = "RESPONSIBLEUSERGROUPID")]
		[DataMember]
		public System.Int32? ResponsibleUserGroupId
		{
			get
			{
				return this.am_GetPropertyValue(ResponsibleUserGroupIdProperty);
			}
			set
			{
				this.am_SetPropertyValue(ResponsibleUserGroupIdProperty, value);
			}
		}

		#endregion ------------------------- properties -----------------------------

		#region ------------------------- DoStaticInit ---------------------------------	
	
		/// <summary>
		/// Runs last in the static constructor, after every metadata field is assigned; it hands
		/// this type plus the local and shared message and description resource classes to
		/// am_GetPropertyInfo, which supplies _EntityInfo through the out parameter.
		/// </summary>
		private static void RG_DoStaticInit()
		{
			// bind to resource
			
			
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(
				typeof(WF_WorkflowEntity),
				typeof(Properties.MessageResource),
				typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource),
				typeof(Properties.DescriptionResource),
				typeof(OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource),
				out _EntityInfo);
			
		} // private static void RG_DoStaticInit

		#endregion ------------------------- DoStaticInit -------------------------------

		#region ------------------------- Constructors ----------------------------

		/// <summary>
		/// Runs once before the type is first used; the metadata fields are assigned before
		/// RG_DoStaticInit, so they are already set when the entity info is built.
		/// </summary>
		static WF_WorkflowEntity()
		{
			/*create properties*/
			WorkflowIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Guid?>("WorkflowId", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWID,null);
			
			WorkflowAreaProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("WorkflowArea", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWAREA,null);
			
			WorkflowProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("Workflow", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOW,null);
			
			DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("Description", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DESCRIPTION,null);
			
			// The only metadata created with a non-null default, 0; every other property here is
			// given null.
			DefaultPriorityProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("DefaultPriority", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DEFAULTPRIORITY,0);
			
			DefaultStatusProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("DefaultStatus", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DEFAULTSTATUS,null);
			
			DefaultInstanceFieldSetIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Guid?>("DefaultInstanceFieldSetId", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DEFAULTINSTANCEFIELDSETID,null);
			
			WorkflowXamlToLoadProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("WorkflowXamlToLoad", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.WORKFLOWXAMLTOLOAD,null);
			
			NamespaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("Namespace", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.NAMESPACE,null);
			
			CreateDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.DateTime?>("CreateDateTime", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEDATETIME,null);
			
			CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("CreateUser", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.CREATEUSER,null);
			
			LastChangeDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.DateTime?>("LastChangeDateTime", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEDATETIME,null);
			
			LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("LastChangeUser", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.LASTCHANGEUSER,null);
			
			IsDeletedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("IsDeleted", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.ISDELETED,null);
			
			DeletedDateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.DateTime?>("DeletedDateTime", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDDATETIME,null);
			
			DeletedUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.String>("DeletedUser", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.DELETEDUSER,null);
			
			ResponsibleUserGroupIdProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<System.Int32?>("ResponsibleUserGroupId", OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.DescriptionResource.RESPONSIBLEUSERGROUPID,null);

			RG_DoStaticInit();
		} //static WF_WorkflowEntity()
		
		/// <summary>
		/// Empty; values are held by the base class and reached through the metadata fields.
		/// </summary>
		public WF_WorkflowEntity()
		{
		} //public WF_WorkflowEntity()
		#endregion ------------------------- Constructors ----------------------------

		#region ----------------- common des title etc methods   ---------------------------

		 
		/// <summary>
		/// Gets or sets the Title property; Used for frontend Dialogs.
		/// </summary>
		public override string ap_Title
		{
			get
			{
				// The generated title is used only while the base title is null or empty, and it
				// is rebuilt on every read, never stored back; assigning any non-empty value
				// through the setter fixes the title from then on.
				if(string.IsNullOrEmpty(base.ap_Title))
				{
					System.Text.StringBuilder ls_sb = new System.Text.StringBuilder();
					// Suppress, direction and create modes all get the new-record text, while
					// display, edit and sub-browser each get their own text.
					switch(base.ap_TitleMode)
					{
						case AB_TitleMode.AB_SupressMode:
						case AB_TitleMode.AB_DirectionMode:
						case AB_TitleMode.AB_CreateMode:
							ls_sb.AppendFormat("{0}",OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource.TITLENEW);
							break;
						case AB_TitleMode.AB_DisplayMode:
							ls_sb.AppendFormat("{0}",OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource.TITLEDISPLAY);
							break;
						case AB_TitleMode.AB_EditMode:
							ls_sb.AppendFormat("{0}",OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource.TITLEOPEN);
							break;
						case AB_TitleMode.AB_SubBrowserMode:

							ls_sb.AppendFormat("{0}",OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource.TITLESUBBROWSER);
							break;
					   // default(AB_TitleMode) is the enum's zero value, and because duplicate
					   // case labels do not compile, it differs from every mode listed above. Its
					   // text is followed by a space, so with a description there are two spaces
					   // before the hyphen. A mode matched by no case appends nothing, leaving an
					   // empty title or just " - " plus the description.
					   case default(AB_TitleMode):
							ls_sb.AppendFormat("{0} ",OBMERA.WF.NORSAVAN.AcceleratorWorkflowShared.Properties.MessageResource.TITLEOPEN);
							break;
					}

					// Missing or whitespace-only descriptions add nothing. For example, edit mode
					// with Description "Invoice approval" gives the TITLEOPEN text followed by " -
					// Invoice approval".
					if (!string.IsNullOrWhiteSpace(Description))
					{
						ls_sb.AppendFormat(" - {0}", Description);
					}

		
					return ls_sb.ToString();
				}
				else return base.ap_Title;
			}
			set
			{
				// A non-empty value set here takes precedence over the generated title; setting
				// null or empty brings the generated title back.
				base.ap_Title=value;
			}
		}

		
 		/// <summary>
		/// Gets or sets the MessageField; used in error messages.
		/// </summary>
		public override string ap_MessageField
		{
			
			get
			{
				// Falls back to the title wrapped in double quotes, so it reflects whatever
				// ap_Title returns, including the generated one; an empty generated title yields
				// just two quote characters.
				if(string.IsNullOrEmpty(base.ap_MessageField))
				{
				  return "\""+ap_Title+"\"";
				}
				else return base.ap_MessageField;
			}
			set
			{
				base.ap_MessageField=value;
			}
		}		
		/// <summary>
		/// Gets or sets the unique name property; Unique key for schema definitions.
		/// </summary>
		public override string ap_UniqueName
		{
			get
			{
				if(string.IsNullOrEmpty(base.ap_UniqueName))
				{
					// The fallback is the fixed text "WF_Workflow - " with nothing after the
					// hyphen, so every instance without an explicit value reports the same unique
					// name.
					return "WF_Workflow"+" - ";
				
				}
				else return base.ap_UniqueName;
			}
			set
			{
				base.ap_UniqueName=value;
			}
		}

		#endregion ----------------- common des title etc methods   ---------------------------
	}
}

/*
 * Describes one column of a named view as a data-contract entity. Most properties keep their
 * values in a static metadata slot built once in the static constructor, and they read and write
 * through am_GetPropertyValue and am_SetPropertyValue. Some members store nothing of their own.
 * The three sort flags derive from SortDirection. OverrideCaptionTypeBool maps the Y/N string in
 * OverrideCaptionType. Four markup strings are packed as JSON into WebMarkupExtension.
 * WidthAsString converts between text and the ColumnWidth/WidthType pair. Title, message field and
 * the layer type names are composed from ViewName, ViewField and the ModuleUniquePart constant
 * when they are read.
 */
using System.Text;
using System.ServiceModel;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AcceleratorShared.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity {
	[DataContract]
	public partial class AB_ViewColumnEntity : AB_CachedFrameworkEntity, AB_IResolveAssemblies {

		/// <summary>
		/// Filled through the out parameter of am_GetPropertyInfo at the end of the static
		/// constructor. It is a static, so every instance returns the same entity description
		/// through ap_EntityInfo.
		/// </summary>
		private static AB_EntityInfo _EntityInfo;
		public override AB_EntityInfo ap_EntityInfo
		{
			get
			{
				return AB_ViewColumnEntity._EntityInfo;
			}
		}

		/// <summary>
		/// The new modifier hides any same-named static members inherited from the base. Each field
		/// is assigned exactly once in the static constructor, and the third argument there is the
		/// default value the slot starts with.
		/// </summary>
		public static new AB_PropertyMetadata<string> ViewNameProperty;
		public static new AB_PropertyMetadata<string> ViewFieldProperty;
		public static new AB_PropertyMetadata<string> OverrideUserProperty;
		public static new AB_PropertyMetadata<string> ColumnDescriptionProperty;
		public static new AB_PropertyMetadata<int> DisplaySequenceProperty;
		public static new AB_PropertyMetadata<bool> VisibleProperty;
		public static new AB_PropertyMetadata<string> SortDirectionProperty;
		public static new AB_PropertyMetadata<int?> SortPositionProperty;
		public static new AB_PropertyMetadata<string> UserProperty;
		public static new AB_PropertyMetadata<string> SystemFlagProperty;
		public static new AB_PropertyMetadata<int?> ColumnWidthProperty;
		public static new AB_PropertyMetadata<string> WidthTypeProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultDescriptionProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultDisplayPositionProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultSortProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultVisibleStateProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultColumnWidthProperty;
		public static new AB_PropertyMetadata<bool?> UseDefaultWidthTypeProperty;
		public static new AB_PropertyMetadata<string> OverrideCaptionTypeProperty;
		public static new AB_PropertyMetadata<bool?> OverrideCaptionTypeBoolProperty;
		public static new AB_PropertyMetadata<string> OverrideColumnWidthProperty;
		public static new AB_PropertyMetadata<string> ActiveFlagProperty;
		public static new AB_PropertyMetadata<int?> ActiveChangeDateProperty;
		public static new AB_PropertyMetadata<int?> ActiveChangeTimeProperty;
		public static new AB_PropertyMetadata<string> ActiveChangeUserProperty;
		public static new AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
		public static new AB_PropertyMetadata<string> ActiveChangeJobProperty;
		public static new AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
		public static new AB_PropertyMetadata<int?> CreateDateProperty;
		public static new AB_PropertyMetadata<int?> CreateTimeProperty;
		public static new AB_PropertyMetadata<string> CreateUserProperty;
		public static new AB_PropertyMetadata<string> CreateSystemUserProperty;
		public static new AB_PropertyMetadata<string> CreateJobProperty;
		public static new AB_PropertyMetadata<string> CreateJobNumberProperty;
		public static new AB_PropertyMetadata<int?> LastChangeDateProperty;
		public static new AB_PropertyMetadata<int?> LastChangeTimeProperty;
		public static new AB_PropertyMetadata<string> LastChangeUserProperty;
		public static new AB_PropertyMetadata<string> LastChangeSystemUserProperty;
		public static new AB_PropertyMetadata<string> LastChangeJobProperty;
		public static new AB_PropertyMetadata<string> LastChangeJobNumberProperty;
		public static new AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
		public static new AB_PropertyMetadata<bool> IsSelectedProperty;
		public static new AB_PropertyMetadata<bool> InheritViewFlagProperty;
		public static new AB_PropertyMetadata<bool?> IsFrozenProperty;
		public static new AB_PropertyMetadata<bool?> ShowInExtendedViewProperty;
		public static new AB_PropertyMetadata<string> WebMarkupExtensionProperty;
		public static new AB_PropertyMetadata<string> WebMarkupTHClassNamesProperty;
		public static new AB_PropertyMetadata<string> WebMarkupTHDataAttributesProperty;
		public static new AB_PropertyMetadata<string> WebMarkupTHInnerHTMLProperty;
		public static new AB_PropertyMetadata<string> WebMarkupTDInnerHTMLProperty;
		public static new AB_PropertyMetadata<string> WidthAsStringProperty;

		/// <summary>
		/// Only read through OBMERA_DaltavoBusinessObjectName below, which has no setter, so
		/// outside code cannot change it.
		/// </summary>
		private static string _OBMERA_DaltavoBxName = "RFWSVBX1";
		public static string OBMERA_DaltavoBusinessObjectName
		{
			get
			{
				return AB_ViewColumnEntity._OBMERA_DaltavoBxName;
			}
		}

		/// <summary>
		/// Builds the metadata slots in declaration order, each from a property name string, a
		/// description resource and a default. Some defaults matter to other members: ColumnWidth
		/// -1 makes WidthAsString report "Auto", and OverrideCaptionType "N" makes
		/// OverrideCaptionTypeBool read false rather than null. Other defaults are DisplaySequence
		/// 1, Visible true, SortPosition 0, ActiveFlag "A", IsSelected true and ShowInExtendedView
		/// true.
		/// </summary>
		static AB_ViewColumnEntity() {
			AB_ViewColumnEntity.ViewNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ViewName", DescriptionResource.VIEWNAME, null);
			AB_ViewColumnEntity.ViewFieldProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ViewField", DescriptionResource.FIELDNAME, null);
			AB_ViewColumnEntity.OverrideUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OverrideUser", "OverrideUser", null);
			AB_ViewColumnEntity.ColumnDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ColumnDescription", DescriptionResource.FIELDDESCRIPTION, null);
			AB_ViewColumnEntity.DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("DisplaySequence", DescriptionResource.DISPLAYPOSITION, 1);
			AB_ViewColumnEntity.VisibleProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("Visible", DescriptionResource.VISIBLE, true);
			AB_ViewColumnEntity.SortDirectionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SortDirection", DescriptionResource.SORTDIRECTION, null);
			AB_ViewColumnEntity.SortPositionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SortPosition", DescriptionResource.SORTPOSITION, 0);
			AB_ViewColumnEntity.UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("User", DescriptionResource.USER, "");
			AB_ViewColumnEntity.SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG, null);
			// Any negative width is read as automatic by the WidthAsString getter, so -1 here
			// gives a new column auto width until a number is assigned.
			AB_ViewColumnEntity.ColumnWidthProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ColumnWidth", DescriptionResource.COLUMNWIDTH, -1);
			AB_ViewColumnEntity.WidthTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WidthType", DescriptionResource.WIDTHTYPE, null);
			AB_ViewColumnEntity.UseDefaultDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultDescription", DescriptionResource.USEDEFAULTDESCRIPTION, true);
			AB_ViewColumnEntity.UseDefaultDisplayPositionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultDisplayPosition", DescriptionResource.USEDEFAULTDISPLAYPOSITION, true);
			AB_ViewColumnEntity.UseDefaultSortProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultSort", DescriptionResource.USEDEFAULTSORT, true);
			AB_ViewColumnEntity.UseDefaultVisibleStateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultVisibleState", DescriptionResource.USEDEFAULTVISIBLESTATE, true);
			AB_ViewColumnEntity.UseDefaultColumnWidthProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultColumnWidth", DescriptionResource.USEDEFAULTCOLUMNWIDTH, true);
			AB_ViewColumnEntity.UseDefaultWidthTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("UseDefaultWidthType", DescriptionResource.USEDEFAULTWIDTHTYPE, true);
			// Starting at "N" rather than null means a fresh entity exposes
			// OverrideCaptionTypeBool as false instead of unset.
			AB_ViewColumnEntity.OverrideCaptionTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OverrideCaptionType", DescriptionResource.OVERRIDECAPTIONTYPE, "N");
			AB_ViewColumnEntity.OverrideCaptionTypeBoolProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("OverrideCaptionTypeBool", DescriptionResource.OVERRIDECAPTIONTYPE, null);
			AB_ViewColumnEntity.OverrideColumnWidthProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OverrideColumnWidth", DescriptionResource.OVERRIDECOLUMNWIDTH, null);
			AB_ViewColumnEntity.ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", DescriptionResource.ACTIVEFLAG, "A");
			AB_ViewColumnEntity.ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeDate", DescriptionResource.ACTIVECHANGEDATE, null);
			AB_ViewColumnEntity.ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeTime", DescriptionResource.ACTIVECHANGETIME, null);
			AB_ViewColumnEntity.ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", DescriptionResource.ACTIVECHANGEUSER, null);
			AB_ViewColumnEntity.ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
			AB_ViewColumnEntity.ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", DescriptionResource.ACTIVECHANGEJOB, null);
			AB_ViewColumnEntity.ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
			AB_ViewColumnEntity.CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", DescriptionResource.CREATEDATE, null);
			AB_ViewColumnEntity.CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", DescriptionResource.CREATETIME, null);
			AB_ViewColumnEntity.CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
			AB_ViewColumnEntity.CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
			AB_ViewColumnEntity.CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
			AB_ViewColumnEntity.CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
			AB_ViewColumnEntity.LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE, null);
			AB_ViewColumnEntity.LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", DescriptionResource.LASTCHANGETIME, null);
			AB_ViewColumnEntity.LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
			AB_ViewColumnEntity.LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER, null);
			AB_ViewColumnEntity.LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB, null);
			AB_ViewColumnEntity.LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER, null);
			AB_ViewColumnEntity.RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DescriptionResource.RUNTRIGGERFLAGYN, null);
			AB_ViewColumnEntity.IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IsSelected", "IsSelected", true);
			AB_ViewColumnEntity.InheritViewFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("InheritViewFlag", DescriptionResource.INHERITVIEWCOLUMNS, false);
			AB_ViewColumnEntity.IsFrozenProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("IsFrozen", DescriptionResource.INHERITVIEWCOLUMNS, false);
			AB_ViewColumnEntity.ShowInExtendedViewProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("ShowInExtendedView", DescriptionResource.SHOWINEXTENDEDVIEW, true);
			AB_ViewColumnEntity.WebMarkupExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebMarkupExtension", DescriptionResource.WEBMARKUPEXTENSION, null);
			AB_ViewColumnEntity.WebMarkupTHClassNamesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebMarkupTHClassNames", DescriptionResource.WEBMARKUPTHCLASSNAMES, null);
			AB_ViewColumnEntity.WebMarkupTHDataAttributesProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebMarkupTHDataAttributes", DescriptionResource.WEBMARKUPTHDATAATTRIBUTES, null);
			AB_ViewColumnEntity.WebMarkupTHInnerHTMLProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebMarkupTHInnerHTML", DescriptionResource.WEBMARKUPTHINNERHTML, null);
			AB_ViewColumnEntity.WebMarkupTDInnerHTMLProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebMarkupTDInnerHTML", DescriptionResource.WEBMARKUPTDINNERHTML, null);
			// This slot is written only on the fallback paths of the WidthAsString setter; its
			// getter never reads it and derives the text from ColumnWidth and WidthType instead.
			AB_ViewColumnEntity.WidthAsStringProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WidthAsString", DescriptionResource.COLUMNWIDTH, null);

			// Runs after every metadata assignment above, so all of the static fields are
			// populated by the time the entity type and its message and description resource types
			// are passed in. The result lands in _EntityInfo.
			AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ViewColumnEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out _EntityInfo);
		}

		/// <summary>
		/// Shared by all four AB_IResolveAssemblies getters at the end of the class as the first
		/// argument to AsmResolveHelper.GetAsmName.
		/// </summary>
		private const string ModuleUniquePart = "ViewColumns";


		/// <summary>
		/// One of the three members marked AB_Key, together with ViewField and User, and limited to
		/// 128 characters. ap_Title appends this value after its mode prefix.
		/// </summary>
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		[AB_Key()]
		[AB_Length(128, "BasicLengthError")]
		[DataMember(Name = "aaa")]
		public new string ViewName {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ViewNameProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ViewNameProperty, value);
				// Raised in addition to whatever am_SetPropertyValue signals, so anything bound to
				// a member called "Name" refreshes when the view name changes.
				this.am_FirePropertyChanged("Name");
			}
		}

		/// <summary>
		/// Required key member limited to 60 characters; ap_MessageField quotes it in the default
		/// message text.
		/// </summary>
		[AB_RequiredField("BasicRequiredFieldError")]
		[AB_Key()]
		[AB_Length(60, "BasicLengthError")]
		[DataMember(Name = "aab")]
		public virtual string ViewField {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ViewFieldProperty);
			}
			set {
				// Runs before the store below, so this.ViewField here is still the previous value.
				// While creating, the description follows the field name as long as the user has
				// not typed a different one. Example: ViewField "A" with empty description sets
				// description "A"; changing ViewField to "B" finds description == old "A" and sets
				// "B"; if the description had been edited to "Total", it is kept.
				if(this.ap_RecordMode == AB_RecordMode.Create && (string.IsNullOrEmpty(this.ColumnDescription) || this.ColumnDescription == this.ViewField)) {
					this.ColumnDescription = value;
				}
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ViewFieldProperty, value);
			}
		}

		[DataMember(Name = "aac")]
		public string OverrideUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.OverrideUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.OverrideUserProperty, value);
			}
		}

		[AB_Length(60, "BasicLengthError")]
		[DataMember(Name = "aad")]
		public virtual string ColumnDescription {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ColumnDescriptionProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ColumnDescriptionProperty, value);
			}
		}

		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[AB_Length(7, "BasicLengthError")]
		[DataMember(Name = "aae")]
		public int DisplaySequence {
			get {
				return this.am_GetPropertyValue<int>(AB_ViewColumnEntity.DisplaySequenceProperty);
			}
			set {
				this.am_SetPropertyValue<int>(AB_ViewColumnEntity.DisplaySequenceProperty, value);
			}
		}

		[AB_Length(5, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aaf")]
public bool Visible {
			get {
				return this.am_GetPropertyValue<bool>(AB_ViewColumnEntity.VisibleProperty);
			}
			set {
				this.am_SetPropertyValue<bool>(AB_ViewColumnEntity.VisibleProperty, value);
			}
		}

		/// <summary>
		/// Free text up to 10 characters; the three IsSortDirection members compare it against
		/// exact strings.
		/// </summary>
		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "aag")]
		public string SortDirection {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.SortDirectionProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.SortDirectionProperty, value);
				// The three derived flags have no storage of their own, so they are told to
				// refresh here whenever the underlying direction changes.
				this.am_FirePropertyChanged("IsSortDirectionAscending");
				this.am_FirePropertyChanged("IsSortDirectionDescending");
				this.am_FirePropertyChanged("IsSortDirectionNone");
			}
		}

		[AB_VirtualMember()]
		public bool IsSortDirectionAscending {
			get {
				// Ordinal, case-sensitive comparison: "ascending" yields false here and in
				// IsSortDirectionDescending, and, being non-blank, false in IsSortDirectionNone
				// too, so no flag is set.
				if(this.SortDirection == "ASCENDING")
					return true;
				else
					return false;
			}
		}

		[AB_VirtualMember()]
		public bool IsSortDirectionDescending {
			get {
				if(this.SortDirection == "DESCENDING")
					return true;
				else
					return false;
			}
		}

		[AB_VirtualMember()]
		public bool IsSortDirectionNone {
			get {
				// Null, empty and whitespace-only directions all count as no sort.
				if(string.IsNullOrWhiteSpace(this.SortDirection))
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Validated by the SortPositionMandatory method; its slot starts at 0 rather than null.
		/// </summary>
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[AB_ValidationMethod(typeof(SortPositionMandatory), "SortPositionMandatory", ap_ValidationTriggers = default(AB_ValidationTrigger))]
		[AB_Length(7, "BasicLengthError")]
		[DataMember(Name = "aah")]
		public int? SortPosition {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.SortPositionProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.SortPositionProperty, value);
			}
		}

		/// <summary>
		/// Third key member, so the same view and field can have one row per user; limited to 128
		/// characters.
		/// </summary>
		[AB_Key()]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[AB_Length(128, "BasicLengthError")]
		[DataMember(Name = "aai")]
		public string User {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.UserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.UserProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[DataMember(Name = "aaj")]
		public string SystemFlag {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.SystemFlagProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.SystemFlagProperty, value);
			}
		}

		/// <summary>
		/// A negative value means automatic width to WidthAsString. The WidthAsString setter writes
		/// this together with WidthType.
		/// </summary>
		[AB_Length(7, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aak")]
		public int? ColumnWidth {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.ColumnWidthProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.ColumnWidthProperty, value);
			}
		}

		/// <summary>
		/// WidthAsString writes "Auto" or "Pixels" here; its getter treats exactly "Auto" as
		/// automatic whatever ColumnWidth holds.
		/// </summary>
		[AB_Length(15, "BasicLengthError")]
		[DataMember(Name = "aal")]
		public string WidthType {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.WidthTypeProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.WidthTypeProperty, value);
			}
		}

		/// <summary>
		/// This and the following UseDefault flags are nullable booleans whose slots start at true;
		/// each is a plain pass-through to its metadata slot.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aam")]
		public bool? UseDefaultDescription {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultDescriptionProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultDescriptionProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aan")]
		public bool? UseDefaultDisplayPosition {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultDisplayPositionProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultDisplayPositionProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aao")]
		public bool? UseDefaultSort {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultSortProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultSortProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aap")]
		public bool? UseDefaultVisibleState {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultVisibleStateProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultVisibleStateProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aaq")]
		public bool? UseDefaultColumnWidth {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultColumnWidthProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultColumnWidthProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aar")]
		public bool? UseDefaultWidthType {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultWidthTypeProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.UseDefaultWidthTypeProperty, value);
			}
		}

		/// <summary>
		/// Backing text for OverrideCaptionTypeBool. Only exact "Y" and "N" map to a boolean there.
		/// </summary>
		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		[DataMember(Name = "aas")]
		public string OverrideCaptionType {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.OverrideCaptionTypeProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.OverrideCaptionTypeProperty, value);
			}
		}

		/// <summary>
		/// Carries no data-member attribute and does not touch its own metadata slot; it reads and
		/// writes OverrideCaptionType. Mapping: "Y" gives true, "N" gives false, and the setter
		/// writes true as "Y", false as "N" and null as null.
		/// </summary>
		public bool? OverrideCaptionTypeBool {
			get {
				if(this.OverrideCaptionType != null) {
					if (this.OverrideCaptionType == "Y")
						return true;
					else if (this.OverrideCaptionType == "N")
						return false;
				}
				// Reached for null and for any other text, such as "y" or "X". Writing such a
				// value back through the setter replaces the stored text with null.
				return null;
			}
			set {
				if(value == null)
					this.OverrideCaptionType = null;
				else if(value == true)
					this.OverrideCaptionType = "Y";
				else
					this.OverrideCaptionType = "N";
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[DataMember(Name = "aat")]
		public string OverrideColumnWidth {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.OverrideColumnWidthProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.OverrideColumnWidthProperty, value);
			}
		}

		/// <summary>
		/// Single-character status whose slot starts at "A"; uses the boolean form of
		/// AB_DefaultValueUse rather than the record-mode form used on other members.
		/// </summary>
		[AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
		[AB_Length(1, "BasicLengthError")]
		[AB_DefaultValueUse(true)]
		[DataMember(Name = "aau")]
		public string ActiveFlag {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ActiveFlagProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ActiveFlagProperty, value);
			}
		}

		/// <summary>
		/// Start of the ActiveChange group. Date (8 digits) and time (6 digits) are integers and
		/// user is text, tagged AB_DeletedDate, AB_DeletedTime and AB_DeletedUser. The system user,
		/// job and job number members after them carry no such tag.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember(Name = "aav")]
		[AB_DeletedDate()]
		public int? ActiveChangeDate {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.ActiveChangeDateProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.ActiveChangeDateProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "aaw")]
		[AB_DeletedTime()]
		public int? ActiveChangeTime {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.ActiveChangeTimeProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.ActiveChangeTimeProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "aax")]
		[AB_DeletedUser()]
		public string ActiveChangeUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "aay")]
		public string ActiveChangeSystemUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeSystemUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeSystemUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "aaz")]
		public string ActiveChangeJob {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeJobProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeJobProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "aba")]
		public string ActiveChangeJobNumber {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeJobNumberProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.ActiveChangeJobNumberProperty, value);
			}
		}

		/// <summary>
		/// Creation audit group: date, time and user are tagged AB_CreateDate, AB_CreateTime and
		/// AB_CreateUser, with the same length limits as the ActiveChange group.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember(Name = "abb")]
		[AB_CreateDate()]
		public int? CreateDate {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.CreateDateProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.CreateDateProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "abc")]
		[AB_CreateTime()]
		public int? CreateTime {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.CreateTimeProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.CreateTimeProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abd")]
		[AB_CreateUser()]
		public string CreateUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.CreateUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.CreateUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abe")]
		public string CreateSystemUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.CreateSystemUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.CreateSystemUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abf")]
		public string CreateJob {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.CreateJobProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.CreateJobProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "abg")]
		public string CreateJobNumber {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.CreateJobNumberProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.CreateJobNumberProperty, value);
			}
		}

		/// <summary>
		/// Last-change audit group mirroring the creation group, tagged AB_LastChangeDate,
		/// AB_LastChangeTime and AB_LastChangeUser.
		/// </summary>
		[AB_Length(8, "BasicLengthError")]
		[DataMember(Name = "abh")]
		[AB_LastChangeDate()]
		public int? LastChangeDate {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.LastChangeDateProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.LastChangeDateProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "abi")]
		[AB_LastChangeTime()]
		public int? LastChangeTime {
			get {
				return this.am_GetPropertyValue<int?>(AB_ViewColumnEntity.LastChangeTimeProperty);
			}
			set {
				this.am_SetPropertyValue<int?>(AB_ViewColumnEntity.LastChangeTimeProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abj")]
		[AB_LastChangeUser()]
		public string LastChangeUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.LastChangeUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.LastChangeUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abk")]
		public string LastChangeSystemUser {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.LastChangeSystemUserProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.LastChangeSystemUserProperty, value);
			}
		}

		[AB_Length(10, "BasicLengthError")]
		[DataMember(Name = "abl")]
		public string LastChangeJob {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.LastChangeJobProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.LastChangeJobProperty, value);
			}
		}

		[AB_Length(6, "BasicLengthError")]
		[DataMember(Name = "abm")]
		public string LastChangeJobNumber {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.LastChangeJobNumberProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.LastChangeJobNumberProperty, value);
			}
		}

		[AB_Length(1, "BasicLengthError")]
		[DataMember(Name = "abn")]
		public string RunTriggerFlagYN {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.RunTriggerFlagYNProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.RunTriggerFlagYNProperty, value);
			}
		}

		/// <summary>
		/// Has no DataMember attribute, so the DataContract serializer leaves it out; its slot
		/// starts at true.
		/// </summary>
		[AB_DefaultValueUse(true)]
		public bool IsSelected {
			get {
				return this.am_GetPropertyValue<bool>(AB_ViewColumnEntity.IsSelectedProperty);
			}
			set {
				this.am_SetPropertyValue<bool>(AB_ViewColumnEntity.IsSelectedProperty, value);
			}
		}

		/// <summary>
		/// DataMember without a Name, so it is serialized under its property name rather than a
		/// short code like the members above.
		/// </summary>
		[DataMember]
		public bool InheritViewFlag {
			get {
				return this.am_GetPropertyValue<bool>(AB_ViewColumnEntity.InheritViewFlagProperty);
			}
			set {
				this.am_SetPropertyValue<bool>(AB_ViewColumnEntity.InheritViewFlagProperty, value);
			}
		}

		[DataMember]
		public bool? IsFrozen {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.IsFrozenProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.IsFrozenProperty, value);
			}
		}

		/// <summary>
		/// Starts at true for a new record, according to its metadata default.
		/// </summary>
		[DataMember]
		[AB_DefaultValueUse(AB_RecordMode.Create)]
		public bool? ShowInExtendedView {
			get {
				return this.am_GetPropertyValue<bool?>(AB_ViewColumnEntity.ShowInExtendedViewProperty);
			}
			set {
				this.am_SetPropertyValue<bool?>(AB_ViewColumnEntity.ShowInExtendedViewProperty, value);
			}
		}

		/// <summary>
		/// Holds the JSON text of a WebMarkupExtensionJson object carrying the four markup strings;
		/// it is null when all four are blank. The four virtual members below read and rewrite this
		/// one string, so changing one of them keeps the other three intact.
		/// </summary>
		[DataMember]
		public string WebMarkupExtension {
			get {
				return this.am_GetPropertyValue<string>(AB_ViewColumnEntity.WebMarkupExtensionProperty);
			}
			set {
				this.am_SetPropertyValue<string>(AB_ViewColumnEntity.WebMarkupExtensionProperty, value);
			}
		}

		[AB_VirtualMember]
		public string WebMarkupTHClassNames {
			get {
				if(this.WebMarkupExtension == null)
					return null;
				// Deserializes the whole JSON on each read; the result is not cached.
				return Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension).WebMarkupTHClassNames;
			}
			set {
				if(this.WebMarkupExtension == null)
					this.WebMarkupExtension = Newtonsoft.Json.JsonConvert.SerializeObject(new WebMarkupExtensionJson());
				var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension);
				obj.WebMarkupTHClassNames = value;
				// Collapses to null when all four values are blank, so clearing the last one
				// removes the JSON entirely. Example: on a null extension, setting "hdr" stores
				// JSON with WebMarkupTHClassNames "hdr" and the others null; setting it back to ""
				// or "  " leaves every value blank, so null is stored and the getter returns null,
				// not "  ".
				this.WebMarkupExtension = obj.isEmpty ? null : Newtonsoft.Json.JsonConvert.SerializeObject(obj);
			}
		}

		[AB_VirtualMember]
		public string WebMarkupTHDataAttributes {
			get {
				if(this.WebMarkupExtension == null)
					return null;
				return Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension).WebMarkupTHDataAttributes;
			}
			set {
				if(this.WebMarkupExtension == null)
					this.WebMarkupExtension = Newtonsoft.Json.JsonConvert.SerializeObject(new WebMarkupExtensionJson());
				var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension);
				obj.WebMarkupTHDataAttributes = value;
				this.WebMarkupExtension = obj.isEmpty ? null : Newtonsoft.Json.JsonConvert.SerializeObject(obj);
			}
		}

		[AB_VirtualMember]
		public string WebMarkupTHInnerHTML {
			get {
				if(this.WebMarkupExtension == null)
					return null;
				return Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension).WebMarkupTHInnerHTML;
			}
			set {
				if(this.WebMarkupExtension == null)
					this.WebMarkupExtension = Newtonsoft.Json.JsonConvert.SerializeObject(new WebMarkupExtensionJson());
				var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension);
				obj.WebMarkupTHInnerHTML = value;
				this.WebMarkupExtension = obj.isEmpty ? null : Newtonsoft.Json.JsonConvert.SerializeObject(obj);
			}
		}

		[AB_VirtualMember]
		public string WebMarkupTDInnerHTML {
			get {
				if(this.WebMarkupExtension == null)
					return null;
				return Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension).WebMarkupTDInnerHTML;
			}
			set {
				if(this.WebMarkupExtension == null)
					this.WebMarkupExtension = Newtonsoft.Json.JsonConvert.SerializeObject(new WebMarkupExtensionJson());
				var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<WebMarkupExtensionJson>(this.WebMarkupExtension);
				obj.WebMarkupTDInnerHTML = value;
				this.WebMarkupExtension = obj.isEmpty ? null : Newtonsoft.Json.JsonConvert.SerializeObject(obj);
			}
		}

		/// <summary>
		/// Text view of the width pair. The getter gives "Auto" for a negative width or a WidthType
		/// of "Auto", and otherwise the number. Examples: 120 with "Pixels" gives "120"; 120 with
		/// "Auto" gives "Auto"; -1 gives "Auto".
		/// </summary>
		[AB_VirtualMember]
		[DataMember]
		public string WidthAsString {
			get {
				// With a null ColumnWidth the lifted comparison null < 0 is false. Unless
				// WidthType is "Auto", the next return then yields the empty string that a
				// valueless int? produces from ToString.
				if(this.ColumnWidth < 0 || this.WidthType == "Auto") {
					return "Auto";
				}
				return this.ColumnWidth.ToString();
			}
			set {
				// Null resets to automatic width: ColumnWidth -1 and WidthType "Auto".
				if(value == null) {
					this.ColumnWidth = -1;
					this.WidthType = "Auto";
					value = "Auto";
					this.am_SetPropertyValue<string>(AB_ViewColumnEntity.WidthAsStringProperty, value);
				} else {
					int w;
					// int.TryParse uses the current culture and allows surrounding spaces and a
					// sign, so " 80 " becomes 80 pixels. "-5" also parses, storing -5 with
					// "Pixels", yet the getter still returns "Auto" because the width is negative.
					// Text such as "12px" fails and falls back to Auto.
					if(int.TryParse(value, out w)) {
						this.ColumnWidth = w;
						this.WidthType = "Pixels";
					} else {
						this.ColumnWidth = -1;
						this.WidthType = "Auto";
						value = "Auto";
						this.am_SetPropertyValue<string>(AB_ViewColumnEntity.WidthAsStringProperty, value);
					}
				}
				// Raised after both branches so bound editors re-read the normalized text, for
				// example "Auto" after an unparsable entry.
				this.am_FirePropertyChanged("WidthAsString");
			}
		}

		/// <summary>
		/// An explicitly set title wins. Otherwise a title is composed on each read from a mode
		/// prefix plus ViewName, and the base is not written. Example: Display mode gives the
		/// TitleDisplay resource, a space, then the view name. Title modes not listed get no
		/// prefix, only ViewName.
		/// </summary>
		public override string ap_Title {
			get {
				if(string.IsNullOrEmpty(base.ap_Title)) {
					var sb = new StringBuilder();
					switch(this.ap_TitleMode) {
						case AB_TitleMode.New:
						case AB_TitleMode.CreateLike:
						case AB_TitleMode.ReplacementViewNew:
							sb.AppendFormat("{0} ", Properties.MessageResource.TitleNew);
							break;
						case AB_TitleMode.Display:
							sb.AppendFormat("{0} ", Properties.MessageResource.TitleDisplay);
							break;
						case AB_TitleMode.Open:
							sb.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
							break;
						case AB_TitleMode.SubBrowser:
							sb.AppendFormat("{0} ", Properties.MessageResource.TitleSubbrowser);
							break;
					}
					sb.Append(this.ViewName);
					return sb.ToString();
				}
				return base.ap_Title;
			}
			set {
				base.ap_Title = value;
			}
		}

		public override string ap_MessageField {
			get {
				if(string.IsNullOrEmpty(base.ap_MessageField)) {
					// Example: ViewField "Amount" gives {ModuleName} "Amount"; the {ModuleName}
					// token is left in the text unchanged.
					return "{ModuleName} \"" + this.ViewField + "\"";
				}
				return base.ap_MessageField;
			}
			set {
				base.ap_MessageField = value;
			}
		}

		public override string ap_UniqueName {
			get {
				// Returns this constant whatever the setter below stores in the base.
				return "View Column - FWSV";
			}
			set {
				base.ap_UniqueName = value;
			}
		}

		/// <summary>
		/// Explicit interface members, reachable only through an AB_IResolveAssemblies reference.
		/// Each passes the module part with a layer name and suffix pair to
		/// AsmResolveHelper.GetAsmName.
		/// </summary>
		string AB_IResolveAssemblies.ap_BusinessProcessTypeName {
			get {
				return AsmResolveHelper.GetAsmName(AB_ViewColumnEntity.ModuleUniquePart, "BusinessProcess", "BP");
			}
		}
		string AB_IResolveAssemblies.ap_DalTypeName {
			get {
				return AsmResolveHelper.GetAsmName(AB_ViewColumnEntity.ModuleUniquePart, "DataAccessLayer", "DALForSQL");
			}
		}
		string AB_IResolveAssemblies.ap_ViewModelTypeName {
			get {
				return AsmResolveHelper.GetAsmName(AB_ViewColumnEntity.ModuleUniquePart, "ViewModel", "ViewModel");
			}
		}
		string AB_IResolveAssemblies.ap_DataMapsTypeName {
			get {
				return AsmResolveHelper.GetAsmName(AB_ViewColumnEntity.ModuleUniquePart, "DataMaps", "Maps");
			}
		}
	}
}

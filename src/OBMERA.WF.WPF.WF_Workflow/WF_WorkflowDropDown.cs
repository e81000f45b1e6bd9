/*
 * A WPF drop-down that picks a workflow entity by its Guid key, built on AB_DropDownBase.
 * am_SetParentProperties loads the XAML and gives the base a new view model, the entity and detail
 * types, the display member and a limit of 25. It also sorts the dependency properties into key,
 * filter and non-key groups. A change to WorkflowId goes to the base IdChanged callback and a
 * change to WorkflowArea goes to FilterIdChanged. The other four properties have no callback of
 * their own. SetValue raises ap_KeysPopulating before it writes WorkflowId.
 */
namespace OBMERA.WF.WPF.WF_Workflow
{
	#region  -  using  - 

    using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.WPF.Base;
	using OBMERA.WF.NORSAVAN.WF_WorkflowViewModel;
	using OBMERA.WF.NORSAVAN.WF_WorkflowDataEntity;
	using ap = OBMERA.WF.WPF.WF_Workflow.Properties;

	#endregion

	/// <summary>
	/// Interaction logic for WF_WorkflowDropDown.xaml
	/// </summary>
	public partial class WF_WorkflowDropDown : AB_DropDownBase
	{
		#region  -  Fields  -

		/// <summary>
		/// Defaults to null and binds two-way by default, so a XAML binding writes the chosen key
		/// back to its source without needing Mode=TwoWay.
		/// </summary>
		public static readonly DependencyProperty WorkflowIdProperty = DependencyProperty.Register("WorkflowId", typeof(Guid?),
			typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

		public Guid? WorkflowId
		{
			get { return (Guid?)GetValue(WorkflowIdProperty); }
			set { SetValue(WorkflowIdProperty, value); }
		}
		/// <summary>
		/// Unlike the other properties, WorkflowArea binds one-way by default. Its changes go to
		/// FilterIdChanged, and it is the only filter property handed to the base below.
		/// </summary>
		public static readonly DependencyProperty WorkflowAreaProperty = DependencyProperty.Register("WorkflowArea", typeof(string), typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, AB_DropDownBase.FilterIdChanged));
        public string WorkflowArea
		{
			get{ return (string)GetValue(WorkflowAreaProperty);}
			set{ SetValue(WorkflowAreaProperty, value);}
		}
		/// <summary>
		/// Namespace, DefaultPriority, ResponsibleUserGroupId and DefaultStatus all bind two-way
		/// and have no change callback. They reach the base only through the non-key array at the
		/// end of am_SetParentProperties.
		/// </summary>
		public static readonly DependencyProperty NamespaceProperty = DependencyProperty.Register("Namespace", typeof(string), typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string Namespace
		{
			get{ return (string)GetValue(NamespaceProperty);}
			set{ SetValue(NamespaceProperty, value);}
		}
		public static readonly DependencyProperty DefaultPriorityProperty = DependencyProperty.Register("DefaultPriority", typeof(int?), typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public int? DefaultPriority
		{
			get{ return (int?)GetValue(DefaultPriorityProperty);}
			set{ SetValue(DefaultPriorityProperty, value);}
		}
		public static readonly DependencyProperty ResponsibleUserGroupIdProperty = DependencyProperty.Register("ResponsibleUserGroupId", typeof(int?), typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public int? ResponsibleUserGroupId
		{
			get{ return (int?)GetValue(ResponsibleUserGroupIdProperty);}
			set{ SetValue(ResponsibleUserGroupIdProperty, value);}
		}
		public static readonly DependencyProperty DefaultStatusProperty = DependencyProperty.Register("DefaultStatus", typeof(string), typeof(WF_WorkflowDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string DefaultStatus
		{
			get{ return (string)GetValue(DefaultStatusProperty);}
			set{ SetValue(DefaultStatusProperty, value);}
		}

        #endregion

        #region  -  methods  -

        #region  -  methods: overrides  -

        protected override void am_SetParentProperties()
		{
			this.InitializeComponent();

            this.ap_SbInterfaceReferenceID = "WF_WorkflowDropDown";
			this.ap_ViewModel = new WF_WorkflowVM();
			this.ap_DetailType = typeof(WF_WorkflowDetail);
			this.ap_CurrentView = "WF_Workflow";
			// Uses the property name held by the entity's WorkflowProperty descriptor, so the
			// combo box shows that field for each item.
			this.ap_ComboBoxDisplayMemberPath = WF_WorkflowEntity.WorkflowProperty.ap_PropertyName;
			this.ap_EntityType = typeof(WF_WorkflowEntity);
			this.ap_MaxCount = 25;
			//Key dependency properties
			this.ap_KeyDependencyProperties = new DependencyProperty[]{WorkflowIdProperty};
			this.ap_FilterDependencyProperties = new DependencyProperty[]{WorkflowAreaProperty};
			//Non-key dependency properties
			this.ap_NonKeyDependencyProperties = new DependencyProperty[]{NamespaceProperty,DefaultPriorityProperty,DefaultStatusProperty,ResponsibleUserGroupIdProperty};
		}

		#endregion

		#region -- methods: public --

		/// <summary>
		/// Overloads DependencyObject.SetValue by signature. The flag is raised first so it is
		/// already true when IdChanged runs synchronously during the assignment. If the Guid equals
		/// the current value, WPF raises no change callback and the flag stays true.
		/// </summary>
		public void SetValue(Guid? WorkflowId)
		{
			this.ap_KeysPopulating = true;

			this.WorkflowId = WorkflowId;
		}

		#endregion -- methods: public --

        #endregion
    }
}

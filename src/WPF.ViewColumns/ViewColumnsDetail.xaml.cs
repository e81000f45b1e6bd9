namespace WPF.ViewColumns
{
    using OBMERA.Core.WPF.Base;
    using OBMERA.Core.WPF.Controls;
    using NORSAVAN.ViewColumnsViewModel;
    using System;
    using WPF.ViewColumns.Properties;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    /// <summary>
    /// Main tab detail.
    /// </summary>
    public partial class ViewColumnsDetail : AB_DetailBase
    {
		/// <summary>
		/// ViewModel - the view model related with current detail.
		/// </summary>
		private ViewColumnsViewModel _ViewModel;

        /// <summary>
		/// Static initializer.
		/// </summary>
		static ViewColumnsDetail() 
        {
            RG_StaticInit();
		}

		public ViewColumnsDetail(OBMERA.Core.WPF.Base.AB_DetailInitializationArgs DetailInitArgs) : base(DetailInitArgs)
		{
		}

		public ViewColumnsDetail()
		{
		}

		/// <summary>
		/// Static initializer.
		/// </summary>
		private static void RG_StaticInit()
		{
			//--- Store the resources used by the detail
			OBMERA.Core.WPF.Base.AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(ViewColumnsDetail), WPF.ViewColumns.Properties.Resources.Culture);

		}

		/// <summary>
		/// Sets the parent's properties.
		/// </summary>
		private void RG_SetParentProperties()
		{
            this.InitializeComponent();

            //--- Mapping Detail contents for the ancestor
			this.ap_MainTabControl = FieldsTabControl;
			this.ap_LayoutRoot = LayoutRoot;
			this.ap_MainFieldsTab = DetailFieldsTab;
			this.ap_AuditFieldsTab = AuditFieldsTab;

            //--- Set related Detail related with this Main Detail
            this.ap_SubBrowserLoadID = "FFWSVD01";

            //--- Type of Entity used for current detail
            this.ap_EntityType = typeof(AB_ViewColumnEntity);

			//--- Set the main viewmodel
			this._ViewModel = (this.FindResource("ViewColumnsViewModel") as ViewColumnsViewModel);
			this.ap_ViewModel = this._ViewModel;
			this.ap_ViewModel = this._ViewModel;

        }

        /// <summary>
		/// Set Parent's Properties
		/// </summary>
		protected override void am_SetParentProperties()
		{
			//--- Map this detail with the base Detail
			this.RG_SetParentProperties();
			//--- Set Parent Properties
			base.am_SetParentProperties();

			//--- Define the Tab Items that are part of this Control
			this.am_AddTabToPreview(this.WebExtensionFieldsTab);

			base.ap_AdditionalTabItemsToSetDataContextOn.Add(this.WebExtensionFieldsTab);
		}

		/// <summary>
		/// Method called after initializing detail, just before loading data.
		/// [Override it to put code that suits you]
		/// </summary>
		protected override void am_OnInitialized()
		{
			base.am_OnInitialized();
		}

		/// <summary>
		/// Method called after loading data.
		/// [Override it to put code that suits you]
		/// </summary>
		protected override void am_OnDataLoaded()
		{
			base.am_OnDataLoaded();
		}

		/// <summary>
		/// Method executed after any other method executed when user selects a toolbar button or menu option
		/// [Override it to put code that suits you]
		/// It can be used to activate command by code.
		/// </summary>
		/// <param name="Command">Selected method</param>
		/// <param name="e">RoutedEventArgs</param>
		protected override void am_BeforeProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
		{
            string commandID = Command.ap_CommandID;
            switch (commandID)
            {
                case "SAVE":
                case "SAVE AND NEW":
                case "SAVE AND CLOSE":
                    //--- Refresh data    
                    AB_ViewColumnEntity entity = this.ap_CurrentEntity as AB_ViewColumnEntity;
                    if (entity != null)
                    {
                        if (this.ascendingRadioButton.IsChecked == true)
                            entity.SortDirection = "ASCENDING";
                        if (this.descendingRadioButton.IsChecked == true)
                            entity.SortDirection = "DESCENDING";
                        if (this.noneRadioButton.IsChecked == true)
                        {
                            entity.SortDirection = "";
                            entity.SortPosition = 0;
                        }
                    }
                    break;
            }
		}

		/// <summary>
		/// Method executed after any other method executed 
		/// when user selects a toolbar button or menu option
		/// [Override it to put code that suits you]
		/// It can be used to activate command by code.
		/// </summary>
		/// <param name="Command">Selected method</param>
		/// <param name="e">RoutedEventArgs</param>
		protected override void am_AfterProcessCommand(AB_Command Command, System.Windows.RoutedEventArgs e)
		{
		}


        /// <summary>
		/// Handles the Click event of the sort RadioButton controls.
		/// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
		private void SortRadioButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			this.am_SetSaveCommandsEnabledState(true, this.ap_SaveCommandsToManage);
		}


    }
}

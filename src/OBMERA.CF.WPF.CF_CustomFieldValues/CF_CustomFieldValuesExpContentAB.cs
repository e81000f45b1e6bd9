using System.ComponentModel;
using System.Windows;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataMaps;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel;
using OBMERA.CF.WPF.CF_CustomFieldValues.Properties;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.WPF.CF_CustomFieldValues
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldValuesExpContent.xaml
    /// </summary>
    public partial class CF_CustomFieldValuesExpContent : AB_ContentWindowBase
    {
        /// <summary>
        /// The view model of this content window.
        /// </summary>
        private CF_CustomFieldValuesVM _ViewModel;

        #region 'Constructor(s), Public Event(s), Finalizer'
        /// <summary>
        /// Initializes static members of the
        /// <see cref="CF_CustomFieldValuesExpContent"/> class.
        /// </summary>
        static CF_CustomFieldValuesExpContent()
        {
            RG_StaticInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="CF_CustomFieldValuesExpContent"/> class.
        /// </summary>
        /// <param name="initializationArgs">The initialize args.</param>
        public CF_CustomFieldValuesExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Enrolls the resource culture of this component.
        /// </summary>
        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(CF_CustomFieldValuesExpContent), OBMERA.CF.WPF.CF_CustomFieldValues.Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_DataMaps = new CF_CustomFieldValuesMaps().ap_FieldMaps;

            this._ViewModel = this.FindResource("CF_CustomFieldValuesVM") as CF_CustomFieldValuesVM;
            this.ap_ViewModel = this._ViewModel;

            this.ap_MainDetailType = typeof(CF_CustomFieldValuesDetail);
            this.ap_ShowSearchTotalRecordCount = false;
        }

        /// <summary>
        /// Set and Enroll the parent properties of this. These serve as a starting point for inheritance.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }

        /// <summary>
        /// Fires when this component has been initialized. When this event is fired, the component initialization arguments are now populated. Here is the time to do customization of the UI, etc.
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();

            var dataGrid = this.ap_DataPresenter as AB_DataPresenterBase;
            if (dataGrid != null)
            {
                dataGrid.ap_IgnoreSecurityForEditMode = true;
                dataGrid.ap_DataGridMode = AB_DataGridMode.View;
            }

            if (this.ap_InitializationArgs.ap_ComponentRole == AB_ComponentRole.ObjectMap) 
            {
                this.ap_SummaryContent.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Hosting container fires this event to ask this component to set up a data presenter. By default, this will bind to the collection given by CollectionView (AB_CollectionView) control. You need to override this method to customize the type of presenter object.
        /// </summary>
        /// <returns>The data presenter.</returns>
        protected override AB_IDataPresenter am_SetupDataPresenter()
        {
            this.ap_UseDataPresenterBase = true;
            return base.am_SetupDataPresenter();
        }
        #endregion

        #region Command Handling methods
        /// <summary>
        /// Handle the logic of the command that are designed to process before the command is actually executed.
        /// </summary>
        /// <param name="command">The command to process.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var id = command.ap_CommandID;
        }

        /// <summary>
        /// Handle the logic of the command that are designed to process after the command is actually executed.
        /// </summary>
        /// <param name="command">The command to process.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            var id = command.ap_CommandID;
        }
        #endregion

        #region DataProvider Method Execution
        /// <summary>
        /// This is an override point for client code to influence upon the ability to commit the corresponding data entity to save.
        /// </summary>
        /// <param name="boeb">The boe being updated in collection.</param>
        /// <param name="e">The e.</param>
        /// <returns>True if the entity may be committed.</returns>
        protected override bool am_IsEntityReadyForDbCommit(AB_BusinessObjectEntityBase boeb, PropertyChangedEventArgs e)
        {
            return true;
        }
        #endregion
    }
}

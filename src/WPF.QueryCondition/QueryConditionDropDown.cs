/*
 * Provides a drop-down that picks a query condition by its ID. The ID is a nullable int dependency
 * property that binds two-way by default and sends its changes to AB_DropDownBase.IdChanged.
 * am_SetParentProperties loads the XAML and configures the base with a fresh view model,
 * QueryConditionDetail as the detail type, the entity type, and the ID property as the only key.
 * SetValue marks the keys as populating before it assigns, so the change callback runs with that
 * flag set.
 */
#pragma warning disable 1591

namespace WPF.QueryCondition {
    using OBMERA.Core.WPF.Base;
    using NORSAVAN.QueryConditionDataMaps;
    using System.Windows;


    public partial class QueryConditionDropDown : AB_DropDownBase {

        #region DependencyProperties

        public static readonly DependencyProperty QueryConditionIDProperty =
            DependencyProperty.Register("QueryConditionID",
                                            typeof(int?),
                                            typeof(QueryConditionDropDown),
                                            new FrameworkPropertyMetadata(null,
                                            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                            new PropertyChangedCallback(AB_DropDownBase.IdChanged)));
        #endregion DependencyProperties

        public int? QueryConditionID {
            get { return (int?)base.GetValue(QueryConditionIDProperty); }
            set { SetValue(QueryConditionIDProperty, value);}
        }

        protected override void am_SetParentProperties() {
            this.InitializeComponent();
            this.ap_SbInterfaceReferenceID = "QueryConditionDropDown";
            this.ap_ViewModel = new NORSAVAN.QueryConditionViewModel.QueryConditionVM();
            this.ap_DetailType = typeof(QueryConditionDetail);
            this.ap_CurrentView = "FWQC";
            // The display path is the entity's ID property name, so each item is shown by its ID.
            this.ap_ComboBoxDisplayMemberPath = OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryConditionEntity.QueryConditionIDProperty.ap_PropertyName;
            this.ap_EntityType = typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryConditionEntity);
            this.ap_MaxCount = 25;
            // The key list holds only this control's ID property.
            this.ap_KeyDependencyProperties = new DependencyProperty[]{ QueryConditionIDProperty };
        }

        public void SetValue(int? QueryConditionID) {
            this.ap_KeysPopulating = true;
            this.QueryConditionID =  QueryConditionID;
        }
    }
}
#pragma warning restore 1591

/*
 * A drop-down for picking a query group record by two nullable integer keys. Both dependency
 * properties bind two-way by default and share the IdChanged change callback.
 * am_SetParentProperties hands the base drop-down a new QueryGroupVM, the detail and entity types,
 * the display column, a 25-row limit and both properties as its key properties. SetValue raises
 * the base keys-populating flag, then assigns both keys.
 */
using NORSAVAN.QueryGroupViewModel;
using System.Windows;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace WPF.QueryGroup
{
    /// <summary>
    /// Interaction logic for QueryGroupDropDown.xaml.
    /// </summary>
    public partial class QueryGroupDropDown : AB_DropDownBase
    {
        /// <summary>
        /// Null by default and two-way by default, so a plain binding writes the picked key back to
        /// its source.
        /// </summary>
        public static readonly DependencyProperty QueryConditionIDProperty = DependencyProperty.Register("QueryConditionID",
            typeof(int?), typeof(QueryGroupDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        /// <summary>
        /// Registered like QueryConditionIDProperty, with the same callback.
        /// </summary>
        public static readonly DependencyProperty QueryGroupIDProperty = DependencyProperty.Register("QueryGroupID",
            typeof(int?), typeof(QueryGroupDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));

        public int? QueryConditionID
        {
            get => (int?)this.GetValue(QueryGroupDropDown.QueryConditionIDProperty);
            set => this.SetValue(QueryGroupDropDown.QueryConditionIDProperty, value);
        }

        public int? QueryGroupID
        {
            get => (int?)this.GetValue(QueryGroupDropDown.QueryGroupIDProperty);
            set => this.SetValue(QueryGroupDropDown.QueryGroupIDProperty, value);
        }

        /// <summary>
        /// Sets up the drop-down's view model, entity and key properties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();

            base.ap_SbInterfaceReferenceID = "QueryGroupDropDown";
            base.ap_ViewModel = new QueryGroupVM();
            base.ap_DetailType = typeof(QueryGroupDetail);
            base.ap_CurrentView = "FWQG";

            //Sets the property shown in the combo box.
            base.ap_ComboBoxDisplayMemberPath = AB_QueryGroupEntity.QueryConditionIDProperty.ap_PropertyName;

            //Set data access entity class.
            base.ap_EntityType = typeof(AB_QueryGroupEntity);

            //Sets Max Count on Dropdown (overrides default).
            base.ap_MaxCount = 25;

            // Lists QueryConditionID before QueryGroupID, the same order SetValue takes its
            // arguments.
            base.ap_KeyDependencyProperties = new DependencyProperty[]
            {
                QueryGroupDropDown.QueryConditionIDProperty,
                QueryGroupDropDown.QueryGroupIDProperty
            };
        }

        /// <summary>
        /// Overloads the inherited SetValue(DependencyProperty, object); two int? arguments cannot
        /// match that signature, so the property setters above still call the inherited one.
        /// </summary>
        public void SetValue(int? QueryConditionID, int? QueryGroupID)
        {
            // Set before both assignments so each key change runs with the flag true; nothing here
            // sets it back.
            base.ap_KeysPopulating = true;
            this.QueryConditionID = QueryConditionID;
            this.QueryGroupID = QueryGroupID;
        }
    }
}

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;

namespace WPF.QueryViewField
{
    /// <summary>
    /// Interaction logic for QueryViewFieldDropDown.xaml
    /// </summary>
    public partial class QueryViewFieldDropDown : AB_DropDownBase
    {
        public static readonly DependencyProperty QueryFieldIDProperty =
            DependencyProperty.Register("QueryFieldID", typeof(Int32?), typeof(QueryViewFieldDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                AB_DropDownBase.IdChanged));

        public Int32? QueryFieldID
        {
            get { return (Int32?)GetValue(QueryFieldIDProperty); }
            set { SetValue(QueryFieldIDProperty, value); }
        }

        public void SetValue(Int32? QueryFieldID)
        {
            this.ap_KeysPopulating = true;
            this.QueryFieldID = QueryFieldID;
        }

        //Since we are overriding an abstract function, we don't need to set any of these properties using XMAL. This way, we can set it on UserControl load - better usability

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent(); //Call this function to get XAML properties set before we populate

            this.ap_SbInterfaceReferenceID = "QueryViewFieldDropDown";
            this.ap_ViewModel = new NORSAVAN.QueryViewFieldViewModel.QueryViewFieldVM();
            ap_DetailType = typeof(QueryViewFieldDetail);
            ap_CurrentView = "FWQF";
            ap_ComboBoxDisplayMemberPath = AB_QueryViewFieldEntity.QueryFieldIDProperty.ap_PropertyName;
            ap_EntityType = typeof(AB_QueryViewFieldEntity);
            ap_MaxCount = 25;

            ap_KeyDependencyProperties = new DependencyProperty[] { QueryFieldIDProperty };
        }
    }
}

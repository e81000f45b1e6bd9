using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using System;
using System.Windows;

namespace WPF.Query
{
    /// <summary>
    /// Interaction logic for QueryDropDown.xaml
    /// </summary>
    public partial class QueryDropDown : AB_DropDownBase
    {
        public static readonly DependencyProperty QueryIDProperty =
            DependencyProperty.Register("QueryID", typeof(Int32?), typeof(QueryDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                AB_DropDownBase.IdChanged));

        public Int32? QueryID
        {
            get { return (Int32?)GetValue(QueryIDProperty); }
            set { SetValue(QueryIDProperty, value); }
        }

        public void SetValue(Int32? QueryID)
        {
            this.ap_KeysPopulating = true;
            this.QueryID = QueryID;
        }

        //Since we are overriding an abstract function, we don't need to set any of these properties using XMAL. This way, we can set it on UserControl load - better usability

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent(); //Call this function to get XAML properties set before we populate

            this.ap_SbInterfaceReferenceID = "QueryDropDown";
            this.ap_ViewModel = new NORSAVAN.QueryViewModel.QueryVM();
            ap_DetailType = typeof(QueryDetail);
            ap_CurrentView = "FWQY";
            ap_ComboBoxDisplayMemberPath = AB_QueryEntity.QueryIDProperty.ap_PropertyName;
            ap_EntityType = typeof(AB_QueryEntity);
            ap_MaxCount = 25;

            ap_KeyDependencyProperties = new DependencyProperty[] { QueryIDProperty };
        }
    }
}

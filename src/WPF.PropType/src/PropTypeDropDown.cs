/*
 * Sets up the property-type picker. It loads its XAML and gives the base a new view model, the
 * detail form type, a view code, the entity type, a display member and a cap of 25 items. It also
 * names PropertyTypeID as the key property.
 */
using System.Windows.Controls;

#pragma warning disable 1591

namespace WPF.PropType
{
	public partial class PropTypeDropDown
	{
		protected override void am_SetParentProperties()
		{ 
			this.InitializeComponent();
			this.ap_SbInterfaceReferenceID = "RFWPTI01";

			this.ap_ViewModel = new NORSAVAN.PropTypeViewModel.PropTypeViewModel();
			this.ap_DetailType = typeof(PropTypeDetail);
		    this.ap_CurrentView = "FWPTV00";
            this.ap_ComboBoxDisplayMemberPath = NORSAVAN.PropTypeDataEntity.PropTypeEntity.PropertyTypeProperty.ap_PropertyName;
			this.ap_EntityType = typeof(NORSAVAN.PropTypeDataEntity.PropTypeEntity);
			this.ap_MaxCount = 25;
			this.ap_KeyDependencyProperties = new System.Windows.DependencyProperty[] {PropertyTypeIDProperty};
		}
		
		public void SetValue(int? PropertyTypeID)
		{
			// The flag is raised before the key changes, so it is already true when the IdChanged
			// callback runs.
			this.ap_KeysPopulating = true;
			this.PropertyTypeID = PropertyTypeID;
		}
    }
}
#pragma warning restore 1591

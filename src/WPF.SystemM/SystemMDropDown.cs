/*
 * Combo-box drop-down for picking a system record. Its key is a nullable system number dependency
 * property that binds two-way by default and calls the base IdChanged handler when it changes.
 * am_SetParentProperties sets the view model, detail form type, display member, entity type and
 * result cap.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace WPF.SystemM
{
	public partial class SystemMDropDown : AB_DropDownBase
	{
		public int? SystemNumber
		{
			get { return (int?)GetValue(SystemNumberProperty); }
			set { SetValue(SystemNumberProperty, value); }
		}
		/// <summary>
		/// The default value is null, so no system is selected at first.
		/// </summary>
		public static readonly DependencyProperty SystemNumberProperty =
			DependencyProperty.Register("SystemNumber", typeof(int?), typeof(SystemMDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

		protected override void am_SetParentProperties()
		{
			this.InitializeComponent();			this.ap_SbInterfaceReferenceID = "RFWSYI03";
			this.ap_ViewModel = new NORSAVAN.SystemMViewModel.SystemMViewModel();
			this.ap_DetailType = typeof(WPF.SystemM.SystemMDetail);
			this.ap_CurrentView = "FWSYV01";
			this.ap_ComboBoxDisplayMemberPath = AB_SystemEntity.SystemNameProperty.ap_PropertyName;
			this.ap_EntityType = typeof(AB_SystemEntity);
			// Caps the list at 25 entries.
			this.ap_MaxCount = 25;  
			// The system number is the only key property.
			this.ap_KeyDependencyProperties = new DependencyProperty[] { SystemNumberProperty };
		}
		public void SetValue(int? SystemNumber)
		{
			// The flag is set before the assignment, so the IdChanged callback raised by that
			// assignment sees it already set.
			this.ap_KeysPopulating = true;
			this.SystemNumber = SystemNumber;
		}
	}
}

/*
 * Drop-down for choosing one attachment. AttachmentID is its key: a nullable int that binds
 * two-way by default and reports each change to IdChanged. am_SetParentProperties gives the base
 * class its view model, detail type, entity type and the AttachmentTitle display member.
 */
#pragma warning disable 1591

using System.Windows;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AttachmentViewModel;

namespace WPF.Attachment
{
	public partial class AttachmentDropDown : AB_DropDownBase
	{
		// [x] Parent Properties
		public static readonly DependencyProperty AttachmentIDProperty = DependencyProperty.Register("AttachmentID", typeof(int?), typeof(AttachmentDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IdChanged));
		public int? AttachmentID 
		{ 
			get { return (int?)GetValue(AttachmentIDProperty); } 
			set { SetValue(AttachmentIDProperty, value); } 
		} 

		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			ap_SbInterfaceReferenceID = "AttachmentDropDown";
			ap_ViewModel = new AttachmentVM();
			ap_DetailType = typeof(AttachmentDetail);
			ap_CurrentView = "FWAT";
			// The combo box shows each entity's AttachmentTitle, taken by the property name
			// registered on AB_AttachmentEntity.
			ap_ComboBoxDisplayMemberPath = AB_AttachmentEntity.AttachmentTitleProperty.ap_PropertyName;
			ap_EntityType = typeof(AB_AttachmentEntity);
			ap_MaxCount = 25;
			ap_KeyDependencyProperties = new DependencyProperty[]{
AttachmentIDProperty
			};
		}
		
		public void SetValue(int? AttachmentID)
		{
			// ap_KeysPopulating is raised before the assignment, because setting the dependency
			// property calls IdChanged at once.
			ap_KeysPopulating = true;
			this.AttachmentID = AttachmentID;
		}
		
		public AttachmentDropDown()
		{
		}
	}
}
#pragma warning restore 1591

#region Using Directives

using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
// using OBMERA.Core.NORSAVAN.Interfaces; -- no such namespace, and nothing here uses it
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceViewModel;
// using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceController; -- no such namespace, and nothing here uses it
using OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataEntity;

#endregion

namespace OBMERA.JA.WPF.JA_ApplicantExperience
{
	public partial class JA_ApplicantExperienceDropDown : AB_DropDownBase
    {
        #region Dependency Properties

		/// <summary>Identifies the <see cref="ApplicantExperienceId"/> dependency property.</summary>
		public static readonly DependencyProperty ApplicantExperienceIdProperty = DependencyProperty.Register("ApplicantExperienceId", typeof(Guid?), typeof(JA_ApplicantExperienceDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

		#endregion

		#region Properties

		/// <summary>The <c>ApplicantExperienceId</c> property of the I/O Control as a dependency property.</summary>
		public Guid? ApplicantExperienceId
		{
			get { return (Guid?)GetValue(ApplicantExperienceIdProperty); }
			set { SetValue(ApplicantExperienceIdProperty, value); }
		}

		#endregion
		
        #region Constructors and Destructor

        public JA_ApplicantExperienceDropDown() : base()
        {
			return;
        }
		
		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			
			ap_SbInterfaceReferenceID = "JA_ApplicantExperienceDropDown";
			ap_ViewModel = new JA_ApplicantExperienceVM();
			ap_DetailType = typeof(JA_ApplicantExperienceDetail);
			ap_CurrentView = "JA_ApplicantExperience";
			ap_ComboBoxDisplayMemberPath = JA_ApplicantExperienceEntity.ApplicantExperienceIdProperty.ap_PropertyName;
			ap_EntityType = typeof(JA_ApplicantExperienceEntity);
			ap_MaxCount = 25;
			
			ap_KeyDependencyProperties = new DependencyProperty[] {ApplicantExperienceIdProperty};
		}
		
		/// <summary>Sets the KeyFields values from code behind.</summary>
		/// <param name="ApplicantExperienceId">The Id to populate the control with.</param>
		public void SetValue(Guid? ApplicantExperienceId)
		{
			ap_KeysPopulating = true;
			this.ApplicantExperienceId = ApplicantExperienceId;
		}
		
        #endregion
    }
}

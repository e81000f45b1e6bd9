/*
 * Drop-down selector for education records. am_SetParentProperties gives the base class a new view
 * model, the detail form type, the view name, Name as display text, a count of 25 and the key
 * property. The selected key is a nullable Guid dependency property that binds two-way and routes
 * changes to AB_DropDownBase.IdChanged. SetValue raises ap_KeysPopulating before it assigns the
 * key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;

 
namespace OBMERA.JA.WPF.JA_ApplicantEducation
{
	/// <summary>
	/// Interaction logic for JA_ApplicantEducationDropDown.xaml
	/// </summary>

	public partial class JA_ApplicantEducationDropDown : AB_DropDownBase
	{
    #region Methods
        protected override void am_SetParentProperties()
        {
        		// Runs first, so the XAML-defined content exists before the base properties are
        		// assigned.
        		InitializeComponent();
            this.ap_SbInterfaceReferenceID = "JA_ApplicantEducationDropDown";
            this.ap_ViewModel = new JA_ApplicantEducationVM();
            this.ap_DetailType = typeof(JA_ApplicantEducationDetail);
            this.ap_CurrentView = "JA_ApplicantEducation";
        		// Display text comes from the entity's Name property, which the data maps also
        		// map.
        		this.ap_ComboBoxDisplayMemberPath = JA_ApplicantEducationEntity.NameProperty.ap_PropertyName;
            this.ap_EntityType = typeof(JA_ApplicantEducationEntity);
            this.ap_MaxCount = 25;
            // The single key property listed is the one whose changes are routed to IdChanged.
            this.ap_KeyDependencyProperties = new DependencyProperty[] { ApplicantEducationIdProperty };
        }

        /// <summary>
        /// Overloads DependencyObject.SetValue with a Guid-only signature. It leaves
        /// ap_KeysPopulating set after the assignment.
        /// </summary>
        public void SetValue(Guid? ApplicantEducationId)
        {
            this.ap_KeysPopulating = true;
            // Assigning after the flag is raised means IdChanged runs while ap_KeysPopulating is
            // true.
            this.ApplicantEducationId = ApplicantEducationId;
        }

        #endregion

        #region Bindable Properties

        public Guid? ApplicantEducationId
        {
            get
            {
                return (Guid?)GetValue(ApplicantEducationIdProperty);
            }
            set
            {
                SetValue(ApplicantEducationIdProperty, value);
            }
        }

        /// <summary>
        /// Defaults to null, so an unset drop-down reports no selection. Two-way binding by default
        /// pushes user selections back to the bound source.
        /// </summary>
        public static readonly DependencyProperty ApplicantEducationIdProperty =
            DependencyProperty.Register(
                "ApplicantEducationId",
                typeof(Guid?),
                typeof(JA_ApplicantEducationDropDown),
                new FrameworkPropertyMetadata((Guid?)null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        #endregion
	} // eof class
}

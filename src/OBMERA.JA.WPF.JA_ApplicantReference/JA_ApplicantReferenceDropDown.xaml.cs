/*
 * Combo-box picker for applicant references, keyed by a nullable Guid. am_SetParentProperties
 * loads the XAML and sets up the base: a new view model per instance, the detail form type, the
 * display member taken from the entity's ApplicantReferenceId property name, a maximum count of
 * 25, and ApplicantReferenceIdProperty as the only key property. Changes to that key go to
 * AB_DropDownBase.IdChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;

namespace OBMERA.JA.WPF.JA_ApplicantReference
{
    public partial class JA_ApplicantReferenceDropDown : AB_DropDownBase
    {
        public JA_ApplicantReferenceDropDown() 
        {
        }

        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_SbInterfaceReferenceID = "JA_ApplicantReferenceDropDown";
            // Unlike the detail form, each drop-down builds its own view model instead of looking
            // one up in resources.
            this.ap_ViewModel = new JA_ApplicantReferenceVM();
            this.ap_DetailType = typeof(JA_ApplicantReferenceDetail);
            this.ap_CurrentView = "JA_ApplicantReference";
            this.ap_ComboBoxDisplayMemberPath = JA_ApplicantReferenceEntity.ApplicantReferenceIdProperty.ap_PropertyName;
            this.ap_EntityType = typeof(JA_ApplicantReferenceEntity);
            this.ap_MaxCount = 25;

            this.ap_KeyDependencyProperties = new DependencyProperty[] { ApplicantReferenceIdProperty };
        }

        /// <summary>
        /// Defaults to null and binds two-way unless a binding says otherwise; every change of
        /// value goes to AB_DropDownBase.IdChanged.
        /// </summary>
        public static readonly DependencyProperty ApplicantReferenceIdProperty =
                DependencyProperty.Register("ApplicantReferenceId", typeof(Guid?), typeof(JA_ApplicantReferenceDropDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

        public Guid? ApplicantReferenceId
        {
            get { return (Guid?)GetValue(ApplicantReferenceIdProperty); }
            set { SetValue(ApplicantReferenceIdProperty, value); }
        }

        /// <summary>
        /// This overload takes a Guid? and so differs from
        /// DependencyObject.SetValue(DependencyProperty, object); its parameter hides the property,
        /// which is why the assignment below needs "this.".
        /// </summary>
        public void SetValue(Guid? ApplicantReferenceId)
        {
            // The flag is set before the assignment so that IdChanged, raised during that
            // assignment, already sees it. If the new ID equals the current one, WPF raises no
            // change and IdChanged is not called.
            this.ap_KeysPopulating = true;

            this.ApplicantReferenceId = ApplicantReferenceId;
        }
    }
}

using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobApplicationDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobApplicationViewModel;
using System;
using System.Windows;

namespace OBMERA.JA.WPF.JA_JobApplication
{
    /// <summary>
    /// JA_JobApplicationDropDown is a AB_DropDownBase object
    /// that displays the contents of the JA_JobApplicationEntity
    /// entity in a ComboBox format.
    /// </summary>
    public partial class JA_JobApplicationDropDown : AB_DropDownBase
    {
        #region Dependency Properties
        public Guid? ApplicationId
        {
            get { return (Guid?)GetValue(ApplicationIdProperty); }
            set { SetValue(ApplicationIdProperty, value); }
        }

        #endregion

        /// <summary>
        /// Performs the processing to assign and create the objects needed in this dropdown
        /// </summary>
        protected override void am_SetParentProperties()
        {
            InitializeComponent();
            ap_SbInterfaceReferenceID = "JA_JobApplicationDropDown";
            ap_ViewModel = new JA_JobApplicationVM();
            ap_DetailType = typeof(JA_JobApplicationDetail);
            ap_CurrentView = "JA_JobApplication";
            ap_ComboBoxDisplayMemberPath = JA_JobApplicationEntity.FullNameProperty.ap_PropertyName;
            ap_EntityType = typeof(JA_JobApplicationEntity);
            ap_MaxCount = 25;
            ap_KeyDependencyProperties = new DependencyProperty[] { ApplicationIdProperty };
        }

        /// <summary>
        /// Explicitly sets the displayed data in the combobox for a
        /// JA_JobApplicationEntity entity
        /// </summary>
        /// <param name="ApplicationId">Sets the ApplicationId property to a specific value and the <see cref="ap_KeysPopulating"/> property to True
        ///  so that any PrimaryKey assignments will not interfere with the display.  </param>
        /// <remarks>This routine can be used to bypass maintaining the dependency property directly.</remarks>
        public void SetValue(Guid? ApplicationId)
        {
            ap_KeysPopulating = true;
            this.ApplicationId = ApplicationId;
        }
        public static readonly DependencyProperty ApplicationIdProperty =
        DependencyProperty.Register("ApplicationId", typeof(Guid?), typeof(JA_JobApplicationDropDown),
        new FrameworkPropertyMetadata(null,FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
        new PropertyChangedCallback(IdChanged)));
    }
}

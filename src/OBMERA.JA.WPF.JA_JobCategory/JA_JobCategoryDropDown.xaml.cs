/*
 * A combo-box picker of job categories whose selected key is exposed as the bindable JobCategoryId
 * property. am_SetParentProperties tells AB_DropDownBase which view model, detail form, view,
 * display member and entity to use. It also registers JobCategoryIdProperty as the key the base
 * uses to fetch records. Every change to JobCategoryId flows through AB_DropDownBase.IdChanged.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobCategoryDataEntity;
using OBMERA.JA.NORSAVAN.JA_JobCategoryViewModel;

namespace OBMERA.JA.WPF.JA_JobCategory
{
    /// <summary>
    /// Interaction logic for JA_JobCategoryDropDown.xaml
    /// </summary>
    public partial class JA_JobCategoryDropDown : AB_DropDownBase
    {
        #region Dependency Properties
        /// <summary>
        /// Defaults to null, meaning nothing is selected. BindsTwoWayByDefault lets a binding write
        /// the picked Id back to its source without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty JobCategoryIdProperty = DependencyProperty.Register("JobCategoryId", typeof(Guid?), typeof(JA_JobCategoryDropDown), new FrameworkPropertyMetadata(null, System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));
        public Guid? JobCategoryId
        {
            get { return (Guid?)GetValue(JobCategoryIdProperty); }
            set { SetValue(JobCategoryIdProperty, value); }
        }
        #endregion
        
        protected override void am_SetParentProperties()
        {
            //Load all UI elements
            this.InitializeComponent();
            //Set AB_DropDownBase Parent Properties
            ap_SbInterfaceReferenceID = "JA_JobCategoryDropDown";
            // Each drop-down creates its own view model, unlike the detail form, which takes one
            // from its XAML resources.
            ap_ViewModel = new JA_JobCategoryVM();
            ap_DetailType = typeof(JA_JobCategoryDetail);
            ap_CurrentView = "JA_JobCategory";
            // Items display the Category property's text; only the name string is used.
            ap_ComboBoxDisplayMemberPath = JA_JobCategoryEntity.CategoryProperty.ap_PropertyName;
            ap_EntityType = typeof(JA_JobCategoryEntity);
            ap_MaxCount = 25;

            //Key properties/Id properties will be used by the system to fetch latest key(s)/primary key(s) from the data source
            ap_KeyDependencyProperties = new DependencyProperty[] { JobCategoryIdProperty };
        }

        //Use this function to manually populate drop down from business rule layer
        public void SetValue(Guid? JobCategoryId)
        {
            //ap_KeysPopulated/ap_KeysPopulating needs to set to true in order to load the single value from database
            //Otherwise the system will assume keys are not populated and to repopulate
            ap_KeysPopulating = true;
            // The flag is set before the property changes, so IdChanged already sees it when it
            // runs. This one-argument overload is separate from the two-argument
            // DependencyObject.SetValue that the property wrapper calls.
            this.JobCategoryId = JobCategoryId;
        }
    }
}

/*
 * Content window that lists applicant references. The static constructor registers the resource
 * culture. RG_SetParentProperties loads the XAML, takes the field maps from a new
 * JA_ApplicantReferenceMaps, gets the view model from XAML resources, and names
 * JA_ApplicantReferenceDetail as the main detail type. The constructor passes its initialization
 * arguments to the base unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;

namespace OBMERA.JA.WPF.JA_ApplicantReference
{
    public partial class JA_ApplicantReferenceExpContent : AB_ContentWindowBase
    {
        private JA_ApplicantReferenceVM _ViewModel;
        
        static JA_ApplicantReferenceExpContent()
        {
            RG_StaticInit();
        }

        public JA_ApplicantReferenceExpContent(AB_VisualComponentInitializationArgs initializationArgs)
            : base(initializationArgs)
        {           
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantReferenceExpContent), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // The XAML must be loaded before FindResource below can find the resources it
            // declares.
            this.InitializeComponent();
            // A new maps object is built on each call, and only its ap_FieldMaps collection is
            // kept.
            this.ap_DataMaps = new JA_ApplicantReferenceMaps().ap_FieldMaps;

            // Uses the same resource key as the detail form; FindResource throws if the key is
            // missing, and the cast yields null if the resource has another type.
            _ViewModel = this.FindResource("JA_ApplicantReferenceVM") as JA_ApplicantReferenceVM;
            this.ap_ViewModel = _ViewModel;

            ap_MainDetailType = typeof(JA_ApplicantReferenceDetail);
        }

        protected override void am_SetParentProperties()
        {
            // Call RG_SetParentProperties() must be as first here
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command command, RoutedEventArgs e)
        {
            String commandId = command.ap_CommandID;
        }

        protected override void am_AfterProcessCommand(OBMERA.Core.NORSAVAN.ViewModel.AB_Command command, RoutedEventArgs e)
        {
            String commandId = command.ap_CommandID;
        }
    }
}

/*
 * Sets up a WPF content window for applicant education data on top of the AB_ContentWindowBase
 * framework. The static constructor enrolls the type's resource culture once. The
 * am_SetParentProperties override then loads the XAML, supplies the field maps, finds the view
 * model in resources and names the detail type. The command hooks before and after processing
 * match no command IDs.
 */
namespace OBMERA.JA.WPF.JA_ApplicantEducation
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.ViewModel;
    using OBMERA.Core.WPF.Base;
    using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataEntity;
    using OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps;
    using OBMERA.JA.NORSAVAN.JA_ApplicantEducationViewModel;
    using OBMERA.JA.WPF.JA_ApplicantEducation.Properties;
    using System.Windows;

    /// <summary>
    /// Interaction logic for JA_ApplicantEducationExpContent.xaml
    /// </summary>
    public partial class JA_ApplicantEducationExpContent : AB_ContentWindowBase
    {
        /// <summary>
        /// Set only in RG_SetParentProperties and also handed to base.ap_ViewModel, so both refer
        /// to the same instance; it is null if the resource is not a JA_ApplicantEducationVM.
        /// </summary>
        private JA_ApplicantEducationVM _ViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="JA_ApplicantEducationExpContent"/> class.
        /// </summary>
        /// <param name="initializationArgs">
        /// The initialization args.
        /// </param>
        public JA_ApplicantEducationExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }

        /// <summary>
        /// Initializes static members of the <see cref="JA_ApplicantEducationExpContent"/> class.
        /// </summary>
        static JA_ApplicantEducationExpContent()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            // Runs once per type through the static constructor, before any instance is built.
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantEducationExpContent), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            // Must run before FindResource so the resources declared in the XAML exist for the
            // lookup.
            this.InitializeComponent();

            base.ap_DataMaps = new JA_ApplicantEducationMaps().ap_FieldMaps;
            // FindResource throws if the key is missing, while the as cast gives null for a
            // resource of another type.
            this._ViewModel = base.FindResource("JA_ApplicantEducationVM") as JA_ApplicantEducationVM;
            base.ap_ViewModel = this._ViewModel;
            this.ap_MainDetailType = typeof(JA_ApplicantEducationDetail);
        }

        /// <summary>
        /// Sets the parent properties: layout, field maps, view model and detail type.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            // Adds nothing to the base initialization.
            base.am_OnInitialized();
        }

        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // No case labels, so every command passes through untouched before processing.
            switch (command.ap_CommandID)
            {
            }
        }

        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            // Likewise empty, so nothing extra happens after any command.
            switch (command.ap_CommandID)
            {
            }
        }
    }
}

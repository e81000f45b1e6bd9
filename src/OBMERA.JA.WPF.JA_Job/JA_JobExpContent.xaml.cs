/*
 * Job content window: the static constructor registers this type's resource culture once, and the
 * instance constructor hands its arguments to the base class. The am_SetParentProperties override
 * builds the XAML, then sets the field maps, the view model found among the XAML resources, and
 * the detail window type in that order. Both command hooks switch on the command ID with no cases,
 * so no command is handled here.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;
using OBMERA.JA.WPF.JA_Job.Properties;
using System.Windows;
// using JC = OBMERA.JA.WPF.JA_JobCategory.JA_JobCategoryConst; -- no such type, and nothing here uses JC

namespace OBMERA.JA.WPF.JA_Job
{
    public partial class JA_JobExpContent : AB_ContentWindowBase
    {
        JA_JobVM _ViewModel;
        static JA_JobExpContent()
        {
            // Runs once per type, before the first instance or static member is used.
            RG_StaticInit();
        }

        public JA_JobExpContent(AB_VisualComponentInitializationArgs initializationArgs) : base(initializationArgs)
        {
        }

        /// <summary>
        /// 정적 생성자 - RG_StaticInit()
        /// </summary>
        static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobExpContent), JA_Job.Properties.Resources.Culture);
        }
        /// <summary>
        /// RG_SetParentProperties()
        /// </summary>
        void RG_SetParentProperties()
        {
            // Must come first, because the view model lookup below finds only resources that the
            // loaded XAML declares.
            InitializeComponent();

            ap_DataMaps = new NORSAVAN.JA_JobDataMaps.JA_JobMaps().ap_FieldMaps;

            // FindResource throws if the key is missing, while the as-cast yields null for a
            // resource of another type, and that null reaches ap_ViewModel.
            _ViewModel = this.FindResource("JA_JobVM") as JA_JobVM;
            ap_ViewModel = _ViewModel;

            ap_MainDetailType = typeof(JA_JobDetail);
        }
        #region Event Handler

        /// <summary>
        /// AP - am_SetParentProperties()
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        /// <summary>
        /// OnInitialized()
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }
        /// <summary>
        /// BeforeProcessCommand()
        /// </summary>
        protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID) { }
        }
        /// <summary>
        /// AfterProcessCommand()
        /// </summary>
        protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
        {
            switch (command.ap_CommandID) { }
        }

        #endregion
    }
}

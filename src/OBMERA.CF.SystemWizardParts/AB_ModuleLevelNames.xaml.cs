/*
 * Dialog for editing a module's naming standards. The constructor stores the module and three
 * platform flags in dependency properties so they can take part in data binding. It also sets
 * DataContext to the module's NamingStandards object, so edits change that object directly. Reset
 * loads default standards, built from the module name with illegal characters removed, and puts
 * them on the module. The close button only closes the window, so any edits already made stay on
 * the module.
 */
#region Using Directives

using System.Windows;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.WizardShared;
#endregion

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ModuleLevelNames.xaml
    /// </summary>
    public partial class AB_ModuleLevelNames : Window
    {
        #region DP & Properties

        /// <summary>
        /// Registered with a null default; the constructor always sets it before DataContext is
        /// assigned.
        /// </summary>
        public static readonly DependencyProperty ap_ModuleEntityProperty =
                                   DependencyProperty.Register("ap_ModuleEntity", typeof (AB_GenerationModuleEntity),
                                                               typeof (AB_ModuleLevelNames),
                                                               new UIPropertyMetadata(null));

        public AB_GenerationModuleEntity ap_ModuleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(ap_ModuleEntityProperty); }
            set { SetValue(ap_ModuleEntityProperty, value); }
        }

        /// <summary>
        /// The three platform flags default to false and are copied from the caller's arguments in
        /// the constructor.
        /// </summary>
        public static readonly DependencyProperty ap_GenerateForWPFProperty =
            DependencyProperty.Register("ap_GenerateForWPF", typeof(bool), typeof(AB_ModuleLevelNames),
                                        new UIPropertyMetadata(false));

        public bool ap_GenerateForWPF
        {
            get { return (bool)GetValue(ap_GenerateForWPFProperty); }
            set { SetValue(ap_GenerateForWPFProperty, value); }
        }

        public static readonly DependencyProperty ap_GenerateForMVCProperty =
            DependencyProperty.Register("ap_GenerateForMVC", typeof(bool), typeof(AB_ModuleLevelNames),
                                        new UIPropertyMetadata(false));

        public bool ap_GenerateForMVC
        {
            get { return (bool)GetValue(ap_GenerateForMVCProperty); }
            set { SetValue(ap_GenerateForMVCProperty, value); }
        }

        public static readonly DependencyProperty ap_GenerateForSilverlightProperty =
            DependencyProperty.Register("ap_GenerateForSilverlight", typeof(bool), typeof(AB_ModuleLevelNames),
                                        new UIPropertyMetadata(false));

        public bool ap_GenerateForSilverlight
        {
            get { return (bool)GetValue(ap_GenerateForSilverlightProperty); }
            set { SetValue(ap_GenerateForSilverlightProperty, value); }
        }

        #endregion // End of DP & Properties

        #region Constructor
        public AB_ModuleLevelNames(AB_GenerationModuleEntity moduleEntity, bool GenerateForWPF,bool GenerateForSilverlight, bool GenerateForMVC)
        {
            InitializeComponent();
            ap_ModuleEntity = moduleEntity;
            ap_GenerateForWPF = GenerateForWPF;
            ap_GenerateForSilverlight = GenerateForSilverlight;
            ap_GenerateForMVC = GenerateForMVC;
            // Binds to the NamingStandards instance itself rather than a copy; a null moduleEntity
            // makes this line throw.
            DataContext = ap_ModuleEntity.NamingStandards;
        }
        #endregion // End of Constructor
        private void bReset_Click(object sender, RoutedEventArgs e)
        {
            AB_NamingStandardsBP namingStandardsBP = AB_NamingStandardsBP.GetInstance();
            // Replaces the module's NamingStandards with a freshly loaded object instead of
            // editing the old one.
            ap_ModuleEntity.NamingStandards = namingStandardsBP.am_LoadModuleNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(ap_ModuleEntity.ModuleName));
            // DataContext is reassigned because it still points to the old object, which the
            // module no longer holds.
            DataContext = ap_ModuleEntity.NamingStandards;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes without rolling back, since edits were written to the module's
            // NamingStandards as they were made.
            this.Close();
        }
    }
}

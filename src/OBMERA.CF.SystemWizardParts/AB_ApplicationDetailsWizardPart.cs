/*
 * Edits the name, description and closed icon of the application currently being generated, and
 * the naming standards derived from its name. Before the step is shown it fetches the current
 * system and application from the shared wizard object and binds the controls to them. Each name
 * change stores a cleaned copy of the name, and naming standards are reloaded from that copy when
 * the naming expander opens, when reset is clicked, or on Next if none exist yet. Next blocks on
 * validation errors, and Back can drop an invalid newly added application.
 */
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.Core.WPF.Controls;
using OBMERA.CF.SystemWizardParts.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ApplicationDetailsWizardPart.xaml
    /// </summary>
    public partial class AB_ApplicationDetailsWizardPart : AB_WizardPartBase
    {
        /// <summary>
        /// Loads the default naming standards for an application name; it is used by every reload
        /// in this page.
        /// </summary>
        AB_NamingStandardsBP _namingStdsBP = AB_NamingStandardsBP.GetInstance();
        public AB_ApplicationDetailsWizardPart() : this(null)
        {
        }

        public const string Step_ApplicationDetailsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ApplicationDetailsWizardPart.StartStep1";

        private AB_GenerationWizardShared _sharedObject;
        private AB_SystemEntity _systemEntity;
        private AB_GenerationApplicationEntity _applicationEntity;
        /// <summary>
        /// Cleaned application name, written only in tAppName_ae_ValueChanged and used as the input
        /// for each naming-standards load.
        /// </summary>
        private string _legalAppName;

        public AB_ApplicationDetailsWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(AB_ApplicationDetailsWizardPart_Loaded);
            // The cast throws if the shared wizard object is not an AB_GenerationWizardShared.
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }

        void AB_ApplicationDetailsWizardPart_Loaded(object sender, RoutedEventArgs e)
        {
            tAppName.am_SetFocus();
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // The entities are fetched on every show rather than once in the constructor, so the
            // page edits whichever application the shared object currently holds.
            _systemEntity = _sharedObject.am_GetCurrentSystemEntity();
            _applicationEntity = _sharedObject.am_GetCurrentApplication();
            // The page binds to the system, while the name, description and icon controls override
            // that with the application entity.
            this.DataContext = _systemEntity;
            tAppDescription.DataContext = _applicationEntity;
            tAppName.DataContext = _applicationEntity;
            ClosedIconChooser.DataContext = _applicationEntity;
        }

        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(Step_ApplicationDetailsWizardPart, "Applications Details", "Specify Details for the Application", "Application_Details.png"));
        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            ObservableCollection<AB_Message> Msgs;
            // On a validation failure, Next is cancelled and the entity's messages go to the
            // console.
            if (!_applicationEntity.am_ValidateEntity(out Msgs))
            {
                Args.Cancel = true;
                ap_MessageConsole.am_AddMessages(Msgs, false);
                return;
            }
            // Standards are loaded here only if the naming section was never expanded; otherwise
            // the ones the user saw and edited are kept.
            if (_applicationEntity.NamingStandards == null)
            {
                _applicationEntity.NamingStandards = _namingStdsBP.am_LoadApplicationNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_legalAppName));
            }
            // Only the closed icon can be chosen, so the open image is set to the same picture.
            _applicationEntity.OpenImage = _applicationEntity.ClosedImage;
            //clean up databinding
            tAppDescription.DataContext = null;
            // These bindings are detached only after the entity has been updated; tAppName stays
            // bound.
            ClosedIconChooser.DataContext = null;
        }

        public override void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
        {
            base.am_OnBackClick(Args);
            //need remove new added application, is there is one and is it valid
            if (_sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications == null
                || _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Count == 0)
                return;
            ObservableCollection<AB_Message> Msgs;
            // The last application in the list is treated as the one being added. If it fails
            // validation, Yes removes it and lets Back proceed, and No cancels Back.
            if (!_sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Last().am_ValidateEntity(out Msgs))
            {
                if (MessageBox.Show(Properties.DescriptionResource.DeleteApplication, Properties.DescriptionResource.Cancel, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Remove(_sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Last());
                    return;
                }
                Args.Cancel = true;
            }
            return;
        }

        private void naming_Expanded(object sender, RoutedEventArgs e)
        {
            // Expanding replaces any existing standards with freshly loaded ones, discarding
            // earlier edits, and shows the reset button while the section is open.
            _applicationEntity.NamingStandards = _namingStdsBP.am_LoadApplicationNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_legalAppName));
            naming.DataContext = _applicationEntity.NamingStandards;
            bReset.Visibility = Visibility.Visible;
        }

        private void tAppName_ae_ValueChanged(object sender, EventArgs e)
        {
            _legalAppName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(_applicationEntity.ApplicationName);
            // Standards are reloaded only while the section is open, so the visible values follow
            // the typed name; when collapsed, loading waits for the next expand or for Next.
            if (naming.IsExpanded)
            {
                _applicationEntity.NamingStandards = _namingStdsBP.am_LoadApplicationNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_legalAppName));
                naming.DataContext = _applicationEntity.NamingStandards;
            }
        }

        private void bReset_Click(object sender, RoutedEventArgs e)
        {
            // Reset discards edits by reloading from the current cleaned name, exactly as
            // expanding does.
            _applicationEntity.NamingStandards = _namingStdsBP.am_LoadApplicationNamingStandards(AB_GenerationWizardShared.am_RemoveIllegalCharacters(_legalAppName));
            naming.DataContext = _applicationEntity.NamingStandards;
        }

        private void naming_Collapsed(object sender, RoutedEventArgs e)
        {
            bReset.Visibility = Visibility.Collapsed;
        }
    }
}

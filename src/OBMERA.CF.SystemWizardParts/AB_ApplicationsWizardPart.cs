/*
 * Shows the system's applications and their modules in a tree and lets the user add, modify or
 * copy an application, or skip ahead to module relationships. Each time the step is shown, it
 * starts an asynchronous save of the generation data and keeps the page disabled until the
 * completion event clears the progress message. Next acts on the checked radio button. Skip first
 * checks that at least one application exists and that each has modules, then jumps to the
 * relationships step. The other options pass the choice and selection to the shared object's
 * am_SetApplication. Delete removes the selected application together with its modules, or a
 * single module, from the system's collections.
 */
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.Core.WPF.Controls;
using OBMERA.CF.SystemWizardParts.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using WPF.ApplicationM;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_ApplicationsWizardPart.xaml
    /// </summary>
    public partial class AB_ApplicationsWizardPart : AB_WizardPartBase
    {
        public AB_ApplicationsWizardPart()
            : this(null)
        {
        }

        public const string Step_ApplicationsWizardPart = "OBMERA.CF.SystemWizardParts.AB_ApplicationsWizardPart.StartStep1";

        private AB_GenerationWizardShared _sharedObject;
        private AB_SystemEntity _systemEntity;

        /// <summary>
        /// Console message id of the progress message, kept so the completion handler can remove
        /// that exact message.
        /// </summary>
        private int _SavingProgressMsgID;

        public AB_ApplicationsWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            this.InitializeComponent();
            ApplicationMDropDown apps = new ApplicationMDropDown();
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
            // The handler is subscribed once here, but it runs after every save started in
            // am_StepShown.
            _sharedObject.ae_GenerationDataSerializationComplete += _sharedObject_ae_GenerationDataSerializationComplete;
        }

        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);
            _SavingProgressMsgID = ap_SharedWizardObject.ap_WizardMessageConsole.am_AddMessage("Saving Progress...", true);
            // The page stays disabled from here until
            // _sharedObject_ae_GenerationDataSerializationComplete sets IsEnabled back to true.
            IsEnabled = false;
            _sharedObject.am_SerializeGenerationDataAsync();            
        }

        private void _sharedObject_ae_GenerationDataSerializationComplete(object sender, EventArgs e)
        {
            ap_SharedWizardObject.ap_WizardMessageConsole.am_RemoveMessage(_SavingProgressMsgID);
            IsEnabled = true;
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            _systemEntity = _sharedObject.am_GetCurrentSystemEntity();
            treeListView.DataContext = _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications;
            // The tree and the combo box share the system's application collection, so deletions
            // made through the tree also disappear from the combo.
            cobExistingApplication.ItemsSource = _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications;
            if (cobExistingApplication.Items.Count > 0)
            {
                // The first application is preselected, so Modify has a target without an explicit
                // choice.
                cobExistingApplication.SelectedItem = cobExistingApplication.Items[0];
            }
            this.DataContext = _systemEntity;

            // In a Copy wizard, Back is disabled on this step.
            if (_sharedObject.ap_WizardType == AB_WizardType.Copy)
            {
                ap_BtnBackIsEnabled = false;
            }
        }

        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(Step_ApplicationsWizardPart, "Applications", "Applications for the System", "Application.png"));
        }

        private bool areThereEmptyApps()
        {
            // Returns true at the first application whose module list is null or empty. For
            // example, with one application of two modules and one with none, the result is true.
            // An empty application list gives false. Callers check the list for null beforehand.
            foreach (AB_GenerationApplicationEntity app in _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications)
            {
                if (app.GenerationModules == null || app.GenerationModules.Count == 0)
                {
                    return true;
                }
            }
            return false;
        }

        public override void am_OnSkipClick(AB_WizardButtonClickEventArgs Args)
        {
            // Cancel is set at the start, so the normal Next navigation never happens. The user
            // either stays here with a message or is sent directly to the relationships step by
            // am_NavigateToStep.
            Args.Cancel = true;
            //check if at least one Application was defined
            if (_sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications == null || _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Count == 0)
            {
                AB_Message messageEmptyObject = new AB_Message(Properties.DescriptionResource.NoApplications);
                ap_MessageConsole.am_AddMessage(messageEmptyObject, false);
                Args.Cancel = true;
                return;
            }
            //check if at least one module is in this Application
            if (areThereEmptyApps())
            {
                AB_Message messageEmptyApp = new AB_Message(Properties.DescriptionResource.EmptyApp);
                ap_MessageConsole.am_AddMessage(messageEmptyApp, false);
                Args.Cancel = true;
                return;
            }

            am_NavigateToStep("OBMERA.CF.SystemWizardParts.AB_ModulRelationshipsWizardPart.StartStep1");
        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            // This branch repeats the am_OnSkipClick checks. When no radio button is checked at
            // all, no branch runs and Next proceeds without cancelling.
            if (rbSkip.IsChecked == true)
            {
                Args.Cancel = true;
                //check if at least one Application was defined
                if (_sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications == null || _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Count == 0)
                {
                    AB_Message messageEmptyObject = new AB_Message(Properties.DescriptionResource.NoApplications);
                    ap_MessageConsole.am_AddMessage(messageEmptyObject, false);
                    Args.Cancel = true;
                    return;
                }
                //check if at least one module is in this Application
                if (areThereEmptyApps())
                {
                    AB_Message messageEmptyApp = new AB_Message(Properties.DescriptionResource.EmptyApp);
                    ap_MessageConsole.am_AddMessage(messageEmptyApp, false);
                    Args.Cancel = true;
                    return;
                }
                am_NavigateToStep("OBMERA.CF.SystemWizardParts.AB_ModulRelationshipsWizardPart.StartStep1");
            }
            else if (rbCreate.IsChecked == true)
            {
                ap_MessageConsole.am_ClearMessages();
                // Create passes no entity or copy flags and leaves Next uncancelled.
                _sharedObject.am_SetApplication(AB_GenerationWizardShared.AB_NavType.Create, null, null, null);
            }
            else if (rbModify.IsChecked == true)
            {
                // Modify needs a selected application; without one, Next is cancelled without any
                // message.
                if (cobExistingApplication.Items.Count == 0 || cobExistingApplication.SelectedItem == null)
                {
                    Args.Cancel = true;
                    return;
                }
                ap_MessageConsole.am_ClearMessages();
                _sharedObject.am_SetApplication(AB_GenerationWizardShared.AB_NavType.ModifyExisting, (AB_GenerationApplicationEntity)cobExistingApplication.SelectedItem, null, null);
            }
            else if (rbCopy.IsChecked == true)
            {
                //Check if input was correct
                if (ddApps.ap_CurrentSelectedEntity == null)
                {
                    Args.Cancel = true;
                    return;
                }
                // Copy passes the chosen source application and the two checkbox values as flags
                // for copying command bars and module references.
                _sharedObject.am_SetApplication(AB_GenerationWizardShared.AB_NavType.Copy, (AB_GenerationApplicationEntity)ddApps.ap_CurrentSelectedEntity, ChkBox_CopyCmdBars.ap_Value, ChkBox_CopyModRefs.ap_Value);
            }
        }

        private void ButtonDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (treeListView.SelectedItem == null)
            {
                return;
            }
            if (System.Windows.MessageBox.Show(Properties.DescriptionResource.AreYouSureDelete, Properties.DescriptionResource.Delete, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
            {
                // Deleting an application first removes each of its modules from the system-wide
                // module collection, so no orphaned modules remain, and then removes the
                // application.
                if (treeListView.SelectedItem is AB_GenerationApplicationEntity)
                {
                    foreach (AB_GenerationModuleEntity mod in ((AB_GenerationApplicationEntity)treeListView.SelectedItem).GenerationModules)
                    {
                        _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Remove(mod);
                    }
                    _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications.Remove((AB_GenerationApplicationEntity)treeListView.SelectedItem);
                    return;
                }
                else if (treeListView.SelectedItem is AB_GenerationModuleEntity)
                {
                    // A deleted module is removed from the system-wide collection and from every
                    // application that contains it.
                    _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection.Remove((AB_GenerationModuleEntity)treeListView.SelectedItem);
                    foreach (AB_GenerationApplicationEntity app in _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationApplications)
                    {
                        if (app.GenerationModules.Contains((AB_GenerationModuleEntity)treeListView.SelectedItem))
                        {
                            app.GenerationModules.Remove((AB_GenerationModuleEntity)treeListView.SelectedItem);
                        }
                    }
                }
            }
        }
    }
}

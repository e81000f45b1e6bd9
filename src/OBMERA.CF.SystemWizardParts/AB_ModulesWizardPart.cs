/*
 * Shows the modules of the current application in a data grid and a combo box. The user can start
 * a new module, pick one to modify, delete one, or continue past this step. am_BeforeStepShown
 * loads the current system and application from the shared wizard object, and the Skip, Next and
 * delete handlers rely on the application it sets. Showing the step saves generation data
 * asynchronously, with the part disabled until the serialization-complete handler attached in the
 * constructor runs. Continuing returns to the applications step, or in Modularization wizards goes
 * on to the module relationships step, and only when the application has at least one module.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using OBMERA.CF.SystemWizardParts.Properties;
using OBMERA.CF.GenerationTool;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base.WizardBase;


namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>AB_ModulesWizardPart :AB_WizardPartBase - 1.1.5.3</summary>
    /// <summary>
    /// Interaction logic for AB_ModulesWizardPart.xaml
    /// </summary>
    public partial class AB_ModulesWizardPart : AB_WizardPartBase
    {

        #region Attributes

        /// <summary>
        /// Key of the single step registered by am_EnrollWizardSteps.
        /// </summary>
        public const String Step_ModulesWizardPart = "OBMERA.CF.SystemWizardParts.AB_ModulesWizardPart.StartStep1";

        AB_GenerationWizardShared _sharedObject;

        AB_SystemEntity _systemEntity;
        /// <summary>
        /// Refreshed in am_BeforeStepShown; the Skip, Next and delete handlers work on its
        /// GenerationModules, so the step must have been shown before they run.
        /// </summary>
        AB_GenerationApplicationEntity _applicationEntity;

        /// <summary>
        /// Identifier returned by am_AddMessage for the save notice, kept so the completion handler
        /// removes that same message.
        /// </summary>
        Int32 _SavingProgressMsgID;

        #endregion
        
        /// <summary>AB_ModulesWizardPart - 1.1.5.12</summary>
        /// <summary>Constructor - Set default values.
        /// 
        /// -->> Change to fit your needs <<--
        /// 
        /// </summary>
        public AB_ModulesWizardPart()
            : this(null)
        {
        }

        /// <summary>AB_ModulesWizardPart - 1.1.5.12</summary>
        /// <summary>Constructor - Set default values.
        /// 
        /// -->> Change to fit your needs <<--
        /// 
        /// </summary>
        /// <param name="InputArgs">AB_WizardPartInitArgs object as base information gathering its controling wizard and logging per step or overall console</param>
        public AB_ModulesWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            this.InitializeComponent();
            _sharedObject = (AB_GenerationWizardShared)this.ap_SharedWizardObject;
            _sharedObject.ae_GenerationDataSerializationComplete += new EventHandler(_sharedObject_ae_GenerationDataSerializationComplete);
            // In Modularization wizards the Continue option takes a different label from the
            // resources.
            if (_sharedObject.ap_WizardType == AB_WizardType.Modularization)
                this.RatBut_Continue.Content = DescriptionResource.Continue;
        }

        #region Methods

        #region AB_WizardPartBase-Methods

        /// <summary>am_BeforeStepShown - 1.2.1.4</summary>
        /// <summary>Event-Handler called before the step is shown</summary>
        /// <param name="Step">Step of the wizard</param>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
            // Clears messages left from an earlier visit, such as the no-modules warning.
            this.ap_MessageConsole.am_ClearMessages();
            _systemEntity = _sharedObject.am_GetCurrentSystemEntity();

            _applicationEntity = _sharedObject.am_GetCurrentApplication();
            
            this.tSystemName.DataContext = _systemEntity.SystemName;
            this.tAppName.DataContext = _applicationEntity.ApplicationName;
            
            // Grid and combo box use the application's GenerationModules collection as their
            // source, the same collection ButtonDelete_Click removes from.
            this.dgModules.ItemsSource = _applicationEntity.GenerationModules;
            this.cobModules.ItemsSource = _applicationEntity.GenerationModules;
            // Preselects the first module so Modify works without an explicit choice.
            if (cobModules.Items.Count > 0)
                cobModules.SelectedItem = cobModules.Items[0];
            this.DataContext = _applicationEntity.GenerationModules;
            // Modularization wizards cannot go back from this step.
            if (_sharedObject.ap_WizardType == AB_WizardType.Modularization)
                ap_BtnBackIsEnabled = false;

        }
        /// <summary>am_StepShown - 1.2.0.4</summary>
        /// <summary>Event-Handler called after the step is shown
        /// </summary>
        /// <param name="Step">Step of the wizard</param>
        public override void am_StepShown(AB_WizardStep ShownStep)
        {
            base.am_StepShown(ShownStep);
            // Posts the save notice, disables the part and starts the asynchronous save; the
            // handler below removes the notice and re-enables input.
            _SavingProgressMsgID = _sharedObject.ap_WizardMessageConsole.am_AddMessage("Saving Progress...", true);
            this.IsEnabled = false;
            _sharedObject.am_SerializeGenerationDataAsync();
            return;
        }
        void _sharedObject_ae_GenerationDataSerializationComplete(object sender, EventArgs e)
        {
            _sharedObject.ap_WizardMessageConsole.am_RemoveMessage(_SavingProgressMsgID);
            this.IsEnabled = true;
        }

        /// <summary>am_InitializeOrResetWizardPart - 1.2.1.4</summary>
        /// <summary> Method should initialize this wizard part
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {
        }


        /// <summary>am_EnrrollWizardSteps - 1.2.0.2</summary>
        /// <summary>Method called at run-time from ap_AssociatedWizard.am_RegisterCastOfPlayers() to get the AssociatedPlayers ready for prime time.
        /// Add the individual steps the control is working on</summary>
        protected override void am_EnrollWizardSteps()
        {
            // Every case is empty, so one step is enrolled whatever the wizard type.
            switch (_sharedObject.ap_WizardType)
            {
                case AB_WizardType.Init:
                    {
                        break;
                    }
                case AB_WizardType.Modify:
                    {
                        break;
                    }
                case AB_WizardType.Modularization:
                    {

                        break;
                    }
            }
            this.am_AddStep(new AB_WizardStep(Step_ModulesWizardPart, "Modules", "Modules for the Application", "Module.png"));


        }



        /// <summary>am_OnSkipClick-1.2.3.0 </summary>
        /// <summary>event-machinery called when Skip button was clicked</summary>
        /// <param name="Args">Event-args of the event</param>
        public override void am_OnSkipClick(AB_WizardButtonClickEventArgs Args)
        {
            // The default Skip move is always cancelled, and navigation happens only through
            // am_NavigateToStep below. A null or empty module list keeps the user here with a
            // warning.
            Args.Cancel = true;
            if (_applicationEntity.GenerationModules == null || !_applicationEntity.GenerationModules.Any())
            {
                AB_Message message = new AB_Message(DescriptionResource.NoModules);
                this.ap_MessageConsole.am_AddMessage(message,false);
                return;
            }
            else
            {
                // Non-Modularization wizards return to the applications step; Modularization
                // wizards go on to the module relationships step.
                if (_sharedObject.ap_WizardType != AB_WizardType.Modularization)
                {
                    am_NavigateToStep("OBMERA.CF.SystemWizardParts.AB_ApplicationsWizardPart.StartStep1");
                    return;
                }
                else
                {
                    am_NavigateToStep(AB_ModuleRelationshipsWizardPart.Step_ModuleDetailsWizardPart);
                }

            }
              
        }
        /// <summary>am_OnNextClick - 1.2.0.4</summary>
        /// <summary>event-machinery called on NEXT click.
        /// Changing the status on args.Cancel to 'True', the EventProducer can cancel the event.
        /// </summary>
        /// <param name="Args">Event arguments</param>
        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            if (RatBut_NewMode.IsChecked == true)
                {
                    // New module: asks the shared object to create one and lets Next continue
                    // normally.
                    _sharedObject.am_SetModule(AB_GenerationWizardShared.AB_NavType.Create, null);
                }
            else if (RatBut_Continue.IsChecked == true)
            {
                // Continue behaves like Skip: the default move is cancelled and the same checks
                // and targets apply.
                Args.Cancel = true;
                if (_applicationEntity.GenerationModules == null || !_applicationEntity.GenerationModules.Any())
                {
                    AB_Message message = new AB_Message(DescriptionResource.NoModules);
                    this.ap_MessageConsole.am_AddMessage(message, false);
                    return;
                }
                if (_sharedObject.ap_WizardType != AB_WizardType.Modularization)
                {
                    am_NavigateToStep("OBMERA.CF.SystemWizardParts.AB_ApplicationsWizardPart.StartStep1");
                }
                else
                {
                    am_NavigateToStep(AB_ModuleRelationshipsWizardPart.Step_ModuleDetailsWizardPart);
                }
            }
            else if (rbModify.IsChecked == true)
                {
                // Modify needs a selected module; otherwise Next is cancelled without a message.
                if (cobModules.Items.Count == 0 || cobModules.SelectedItem == null)
                    {
                        Args.Cancel = true;
                        return;
                    }
                _sharedObject.am_SetModule(AB_GenerationWizardShared.AB_NavType.ModifyExisting, (AB_GenerationModuleEntity)cobModules.SelectedItem);
                }
        }
        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            // Removes the grid's selected module from the application after a Yes/No confirmation;
            // nothing happens without a selection or on No.
            if (dgModules.SelectedItem == null)
                return;
            if (MessageBox.Show(DescriptionResource.AreYouSureDelete, DescriptionResource.Delete, System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Yes)
                {
                _applicationEntity.GenerationModules.Remove((AB_GenerationModuleEntity)dgModules.SelectedItem);
                }
        }
        #endregion
        #endregion
    }
}

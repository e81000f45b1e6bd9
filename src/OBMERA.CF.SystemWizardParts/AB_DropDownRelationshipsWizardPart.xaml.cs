/*
 * Wizard step where the user pairs a foreign-key module with a primary-key module to define
 * drop-down relationships. Each time the step is shown it reloads the system's modules and
 * attaches to the relationship collection on the shared generation data, creating that collection
 * if missing. Every relationship added here is therefore stored straight in the shared data.
 * bAdd_Click builds one relationship from the two selected modules by matching their flagged key
 * columns on key sequence number, and bView_Click shows the collected list.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.WizardShared;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.Generator.GenerationDataManipulator;
using System.ComponentModel;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_DropDownRelationshipsWizardPart.xaml
    /// </summary>
    public partial class AB_DropDownRelationshipsWizardPart : AB_WizardPartBase, INotifyPropertyChanged
    {
        public const string Step_DropDownRelationshipsWizardPart = "OBMERA.CF.SystemWizardParts.AB_DropDownRelationshipsWizardPart.StartStep1";

        private AB_GenerationWizardShared _sharedObject;

        private ObservableCollection<AB_GenerationModuleEntity> _modulesInSystem;

        /// <summary>
        /// Alias of ap_DropdownRelationships on the shared generation data, assigned in
        /// am_BeforeStepShown; bAdd_Click needs that step to have run first.
        /// </summary>
        private ObservableCollection<AB_DropDownRelationship> _dropDownRelationships;

        public ObservableCollection<AB_GenerationModuleEntity> ModulesInSystem
        {
            get { return _modulesInSystem; }
            set 
            { 
                // Raises the notification only when a different collection instance is assigned,
                // so reshowing the step with the same system collection sends no update.
                if(value != _modulesInSystem)
                {
                    _modulesInSystem = value;
                    NotifyPropChanged("ModulesInSystem");
                } 
            }
        }

        public AB_DropDownRelationshipsWizardPart() : this(null)
        {

        }

        public AB_DropDownRelationshipsWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            InitializeComponent();

            // Direct cast: a shared object of another type throws here, while null passes through
            // as null.
            _sharedObject = (AB_GenerationWizardShared)this.ap_SharedWizardObject;
        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);

            this.ModulesInSystem = _sharedObject.ap_GenerationData.ap_SystemEntity.GenerationModuleCollection;
            if(_sharedObject.ap_GenerationData.ap_DropdownRelationships == null)
            {
                _sharedObject.ap_GenerationData.ap_DropdownRelationships = new ObservableCollection<AB_DropDownRelationship>();
            }

            _dropDownRelationships = _sharedObject.ap_GenerationData.ap_DropdownRelationships;
        }

        public override void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
            
        }

        protected override void am_EnrollWizardSteps()
        {
            string PreviousStepID = null;

            // Links back to the start step of the wizard hosting this part; any other wizard type
            // leaves the previous step null.
            switch (_sharedObject.ap_WizardType)
            {
                case AB_WizardType.System:
                    PreviousStepID = AB_SysWizardStart.Step_SystemWizardStart;
                    break;

                case AB_WizardType.Application:
                    PreviousStepID = "OBMERA.CF.ApplicationWizardParts.AB_ApplWizardStart.StartStep1";
                    break;

                case AB_WizardType.Module:
                    PreviousStepID = "OBMERA.CF.ModuleWizardParts.AB_ModWizardStart.StartStep1";
                    break;
            }

            this.am_AddStep(new AB_WizardStep(Step_DropDownRelationshipsWizardPart, "Drop Down Relationships", "Define Drop Down Relationships", "Module_Details.png", PreviousStepID));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        private void bAdd_Click(object sender, RoutedEventArgs e)
        {
            AB_DropDownRelationship DDRelationship = new AB_DropDownRelationship();
            AB_GenerationModuleEntity FK_Module = ddRelationshipsContent.ap_dgModulesInSystemFKModule.SelectedItem as AB_GenerationModuleEntity;
            AB_GenerationModuleEntity PK_Module = ddRelationshipsContent.ap_dgModulesInSystemPKModule.SelectedItem as AB_GenerationModuleEntity;

            // Both grids need a selection; otherwise nothing is added.
            if (FK_Module == null || PK_Module == null)
            {
                return;
            }

            DDRelationship.FKModuleNumber = FK_Module.ModuleNumber;
            DDRelationship.PKModuleNumber = PK_Module.ModuleNumber;

            DDRelationship.PKModuleName = PK_Module.ModuleName;
            DDRelationship.FKModuleName = FK_Module.ModuleName;

            // For each FK column flagged for drop-down use, takes the first flagged PK column with
            // the same key sequence number and maps the FK property name to the PK property name.
            // Clearing both flags stops a column from being matched again, and IsDDAlreadyAdded
            // marks the FK side. Example: flagged FK and PK columns with sequences 1 and 2, listed
            // in that order, give two KeyMaps entries, and FKGenerationColumnObject ends as the
            // sequence-2 FK column.
            foreach (AB_GenerationViewColumnEntity FKGC in FK_Module.AllColumns)
            {
                if (FKGC.UseKeyInDDRelationship == true)
                {
                    foreach (AB_GenerationViewColumnEntity PKGC in PK_Module.AllColumns)
                    {
                        if (PKGC.UseKeyInDDRelationship == true && PKGC.KeySequenceNumber == FKGC.KeySequenceNumber)
                        {
                            DDRelationship.KeyMaps.Add(FKGC.EntityPropertyName, PKGC.EntityPropertyName);
                            PKGC.UseKeyInDDRelationship = false;
                            FKGC.UseKeyInDDRelationship = false;
                            FKGC.IsDDAlreadyAdded = true;
                            DDRelationship.FKGenerationColumnObject = FKGC;
                            break;
                        }
                    }
                }
            }
            // The relationship is added even if no column pair matched, leaving KeyMaps empty.
            _dropDownRelationships.Add(DDRelationship);
        }

        private void bView_Click(object sender, RoutedEventArgs e)
        {
            // Opens modally on the same collection instance.
            AB_RelationshipsViewer Viewer = new AB_RelationshipsViewer(_dropDownRelationships);
            Viewer.ShowDialog();
        }
    }
}

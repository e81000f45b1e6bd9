/*
 * Binds the first drop-down definition of a module entity to two combo boxes: one lists the views
 * of the module's "SEARCH" explorer, and the other picks the display-member column.
 * am_BeforeStepShown reads the module from DataContext and loads the saved label, display member
 * and view back into the controls. The selection handlers then write the user's choices into
 * DropDowns[0]. SetDropDownValues creates or clears the drop-down list depending on the generate
 * checkbox, and names the entry from the module's naming standard.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.WizardShared;




#endregion

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_DropDownWizardPart.xaml
    /// </summary>
    public partial class AB_DropDownWizardPart : AB_WizardPartBase
    {
        #region Data Members
        /// <summary>
        /// Cast from ap_SharedWizardObject in the constructor; the cast throws if the shared object
        /// is of another type.
        /// </summary>
        private readonly AB_GenerationWizardShared _sharedObject;

        /// <summary>
        /// Null until am_BeforeStepShown reads it from DataContext, then replaced each time the
        /// step is shown; only _SetDropDownDisplayMember checks it for null.
        /// </summary>
        private AB_GenerationModuleEntity _moduleEntity = null;
        #endregion // End of Data Members

        #region Constants
        public const string Step_DropDownWizardPart = "OBMERA.CF.SystemWizardParts.AB_DropDownWizardPart.StartStep1";
        #endregion

        #region Constructor
        public AB_DropDownWizardPart()
            : this(null)
        {
        }

        public AB_DropDownWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();
            // The base constructor must run first so that ap_SharedWizardObject is available here.
            _sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }
        #endregion // End of Constructor
 
        #region Methods
        /// <summary>
        /// To perform initialization after control is created, but before step is shown
        /// This method will be invoked just after wizard part enrolls its steps.
        /// If step 0 is the current step at launch of wizard, this method will not be
        /// invoked since wizard part is initialized when first steps is shown.
        /// </summary>
        /// <param name="Step">The current active step</param>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);
           // The 'as' cast yields null for any other DataContext type, and the lines below
           // dereference it without a check.
           _moduleEntity = DataContext as AB_GenerationModuleEntity;

            // The handler is detached while the saved values load. Otherwise setting SelectedItem
            // would run _SetDropDownDisplayMember, which rebuilds DropDownViewFields and
            // overwrites a label the user typed.
            cobDisplayMember.SelectionChanged -= cobDisplayMember_SelectionChanged;
            if (_moduleEntity.DropDowns != null && _moduleEntity.DropDowns.Count > 0)
            {
                this.Field_DropDownLabel.DataContext = _moduleEntity.DropDowns[0];
                if (_moduleEntity.DropDowns[0].DropDownViewFields != null && (_moduleEntity.DropDowns[0].DropDownViewFields.Count > 0))
                {
                        // Only the first saved view field is shown, because the combo holds a
                        // single display member.
                        cobDisplayMember.SelectedItem = _moduleEntity.DropDowns[0].DropDownViewFields[0];
                        if (String.IsNullOrEmpty(_moduleEntity.DropDowns[0].DropDownLabel))
                        {
                            // Defaults an empty label to the column description. For example, an
                            // empty label with a first field described as "Customer Name" becomes
                            // "Customer Name".
                            _moduleEntity.DropDowns[0].DropDownLabel = _moduleEntity.DropDowns[0].DropDownViewFields[0].ColumnDescription;
                        }
                }
            }
            cobDisplayMember.SelectionChanged += cobDisplayMember_SelectionChanged;

            ObservableCollection<AB_GenerationModuleExplorerEntity> moduleExplorers = _moduleEntity.GenerationModuleExplorers;
            if (moduleExplorers.Count > 0)
            {
                // Takes the view list from the first explorer named exactly "SEARCH" and stops
                // there; if there is none, the combo's ItemsSource is left as it was.
                foreach (AB_GenerationModuleExplorerEntity moduleExp in moduleExplorers.Where(modExp => modExp.Name == "SEARCH"))
                {
                    cobDDView.ItemsSource = moduleExp.GenerationModuleExplorerViews;
                    break;
                }
            }
            if (_moduleEntity.DropDowns == null) return;

            // An empty list is treated as no drop-down: the flag is cleared and the list set to
            // null, so both states look the same afterwards.
            if (_moduleEntity.DropDowns.Count < 1)
            {
                _moduleEntity.GenerateDropDown = false;
                _moduleEntity.DropDowns = null;
                return;
            }

            if (!string.IsNullOrEmpty(_moduleEntity.DropDowns[0].DropDownView))
            {
                // Matches the saved view by name. If several views share that name, the last one
                // stays selected, and each selection runs _SetDropDownView again.
                foreach (AB_GenerationModuleExplorerViewEntity moduleExpView in Enumerable.Where(cobDDView.Items.Cast<AB_GenerationModuleExplorerViewEntity>(), view => view.Name == _moduleEntity.DropDowns[0].DropDownView))
                {
                    cobDDView.SelectedItem = moduleExpView;
                }
            }
        }

        /// <summary>
        /// To Initialize or Reset wizard part. This method will be invoked only
        /// whenever input arguments are different from last time. Wizard part may
        /// be shared between multiple generation tools, and thus may be fed with
        /// different input arguments, each time a different tool which uses the wizard part is executed.
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {
        }

        protected override void am_EnrollWizardSteps()
        {
            am_AddStep(new AB_WizardStep(
                StepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.DropDown",
                StepName: "Drop Down",
                StepDescription: "Generate a Drop Down",
                ImageName: "Module_Details.png",
                ParentStepID: "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
        }

        #endregion // End of Methods

        private void cbGenerateDropDown_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the checkbox is true (a null value counts as unchecked) and both combos
        /// have a selection; it ensures exactly one drop-down entry exists.
        /// </summary>
        private void SetDropDownValues()
        {
            if (cbGenerateDropDown.ap_Value == true)
            {
                if (cobDDView.SelectedItem == null || cobDisplayMember.SelectedItem == null) return;
                if (_moduleEntity.DropDowns == null)
                {
                    _moduleEntity.DropDowns = new ObservableCollection<AB_DropDownEntity>();
                    _moduleEntity.DropDowns.Add(new AB_DropDownEntity());
                }
                // Example: a standard of "{AssemblyName}DropDown" with module name "Orders" gives
                // "OrdersDropDown".
                _moduleEntity.DropDowns[0].DropDownName = _moduleEntity.NamingStandards.WPFDropDownItemNameStd.Replace("{AssemblyName}", _moduleEntity.ModuleName);
            }
            else
            {
                _moduleEntity.DropDowns = null;
            }
        }

        private void _SetDropDownDisplayMember()
        {
            if (cobDisplayMember.SelectedItem == null||_moduleEntity==null) return;
            if (_moduleEntity.DropDowns != null && _moduleEntity.DropDowns.Count > 0)
            {
                // A fresh collection holding only the chosen column replaces the old one, so after
                // any selection the list has one entry and the label follows that column's
                // description.
                _moduleEntity.DropDowns[0].DropDownViewFields = new ObservableCollection<AB_GenerationViewColumnEntity>();
                _moduleEntity.DropDowns[0].DropDownViewFields.Add((AB_GenerationViewColumnEntity)cobDisplayMember.SelectedItem);
                _moduleEntity.DropDowns[0].DropDownLabel = ((AB_GenerationViewColumnEntity)(cobDisplayMember.SelectedItem)).ColumnDescription;
            }
        }

        private void cobDisplayMember_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _SetDropDownDisplayMember();
        }

        private void _SetDropDownView()
        {
            // Writes into DropDowns[0], so it needs an existing entry; it does nothing while the
            // list is null.
            if (cobDDView.SelectedItem == null || _moduleEntity.DropDowns == null) return;
            _moduleEntity.DropDowns[0].DropDownView = ((AB_GenerationModuleExplorerViewEntity)cobDDView.SelectedItem).Name;
            // Name is stored unchanged because am_BeforeStepShown matches on it; only the
            // description is trimmed.
            _moduleEntity.DropDowns[0].DropDownViewDescription = ((AB_GenerationModuleExplorerViewEntity)cobDDView.SelectedItem).Description.Trim();
        }

        private void cobDDView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            _SetDropDownView();
        }
    }
}

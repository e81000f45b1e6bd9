/*
 * Lists a module entity's columns in a grid, filtered by kind (joined, virtual or physical)
 * through checkboxes, and lets the user delete columns or open dialogs that add or edit joined and
 * virtual fields. Each time the step is shown, the entity is taken from DataContext, its
 * AllColumns change event is hooked, and DisplayColumns is rebuilt. Deletions, dialogs, checkbox
 * changes and collection events all end in SetDisplayColumns, which clears and refills the same
 * DisplayColumns instance. The shared wizard object from the base class is handed to every dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.Core.WPF.Controls;
using static OBMERA.CF.WizardShared.AB_GenerationWizardShared;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_OBDVFieldsWizardPart.xaml
    /// </summary>
    public partial class AB_OBDVFieldsWizardPart : AB_WizardPartBase
    {
        #region Constants

        public const string Step_ModuleDetailsWizardPart = ("OBMERA.CF.SystemWizardParts.AB_OBDVFieldsWizardPart.StartStep1");

        #endregion

        #region member variables
        /// <summary>
        /// Set once in the constructor from the base class's ap_SharedWizardObject and passed to
        /// each add or manage dialog.
        /// </summary>
        private AB_GenerationWizardShared _sharedObject = null;
        private bool _inProgress = false;

        #endregion
        /// <summary>
        /// Holds the entity taken from DataContext in am_BeforeStepShown; it stays null until the
        /// step is first shown, which SetDisplayColumns tolerates.
        /// </summary>
        public static readonly DependencyProperty _ModuleEntityProperty =
                DependencyProperty.Register("_ModuleEntity", typeof(AB_GenerationModuleEntity),
                                            typeof(AB_OBDVFieldsWizardPart),
                                      new UIPropertyMetadata(null));

        public AB_GenerationModuleEntity _ModuleEntity
        {
            get
            {
                return (AB_GenerationModuleEntity)GetValue(_ModuleEntityProperty);
            }
            set
            {
                SetValue(_ModuleEntityProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true; SetDisplayColumns filters on the checkbox controls' ap_Value, not on
        /// this or the other Show flags.
        /// </summary>
        public static readonly DependencyProperty ShowPhysicalFieldsProperty =
                DependencyProperty.Register("ShowPhysicalFields", typeof(bool),
                                            typeof(AB_OBDVFieldsWizardPart),
                                      new UIPropertyMetadata((bool)true));

        public bool ShowPhysicalFields
        {
            get
            {
                return (bool)GetValue(ShowPhysicalFieldsProperty);
            }
            set
            {
                SetValue(ShowPhysicalFieldsProperty, value);
            }
        }

        public static readonly DependencyProperty ShowVirtualFieldsProperty =
        DependencyProperty.Register("ShowVirtualFields", typeof(bool),
                                    typeof(AB_OBDVFieldsWizardPart),
                              new UIPropertyMetadata((bool)true));

        public bool ShowVirtualFields
        {
            get
            {
                return (bool)GetValue(ShowVirtualFieldsProperty);
            }
            set
            {
                SetValue(ShowVirtualFieldsProperty, value);
            }
        }

        public static readonly DependencyProperty ShowJoinFieldsProperty =
                DependencyProperty.Register("ShowJoinFields", typeof(bool),
                                            typeof(AB_OBDVFieldsWizardPart),
                                      new UIPropertyMetadata((bool)true));

        public bool ShowJoinFields
        {
            get
            {
                return (bool)GetValue(ShowJoinFieldsProperty);
            }
            set
            {
                SetValue(ShowJoinFieldsProperty, value);
            }
        }

        /// <summary>
        /// Created lazily by SetDisplayColumns and afterwards only cleared and refilled, so the
        /// instance stays the same across rebuilds.
        /// </summary>
        public static readonly DependencyProperty DisplayColumnsProperty =
                    DependencyProperty.Register("DisplayColumns", typeof(ObservableCollection<AB_GenerationViewColumnEntity>),
                                                typeof(AB_OBDVFieldsWizardPart),
                                                new UIPropertyMetadata(null));

        public ObservableCollection<AB_GenerationViewColumnEntity> DisplayColumns
        {
            get
            {
                return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(DisplayColumnsProperty);
            }
            set
            {
                SetValue(DisplayColumnsProperty, value);
            }
        }

        #region constructors

        public AB_OBDVFieldsWizardPart() : this(null)
        {

        }

        public AB_OBDVFieldsWizardPart(AB_WizardPartInitArgs InputArgs) : base(InputArgs)
        {
            // Initialize component
            this.InitializeComponent();

            // A direct cast, so a shared object of any other type throws InvalidCastException
            // here.
            _sharedObject = (AB_GenerationWizardShared)this.ap_SharedWizardObject;
        }

        #endregion 

        /// <summary>
        /// Called by ap_ChangeStep() to initialize the the wizard part.
        /// </summary>
        public override void am_InitializeOrResetWizardPart()
        {
            ShowJoinFields = false;
            ShowPhysicalFields = true;
            ShowVirtualFields = false;

            // With this combined checkbox on, SetDisplayColumns includes every joined and virtual
            // column whatever JoinFieldsCB and VirtualFieldsCB hold.
            VirtualAndJoinFieldsCB.ap_Value = true;
        }

        protected override void am_EnrollWizardSteps()
        {
            // Registers the one step this part contributes to the wizard.
            am_AddStep(new AB_WizardStep("OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Properties",
                                         "Fields & Visualizations",
                                         "Data Entity Options",
                                         "OBDVFields.png",
                                         ("OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default")));

        }

        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            // Detaches from the previous entity's collection first; otherwise the old collection
            // would keep triggering rebuilds and showing the step again would stack duplicate
            // handlers.
            if (_ModuleEntity != null && _ModuleEntity.AllColumns != null)
            {
                _ModuleEntity.AllColumns.CollectionChanged -= AllColumns_CollectionChanged;
            }

            // DataContext must be an AB_GenerationModuleEntity with a non-null AllColumns by now,
            // or the next line throws.
            _ModuleEntity = (AB_GenerationModuleEntity)this.DataContext;

            _ModuleEntity.AllColumns.CollectionChanged += AllColumns_CollectionChanged;
         
            SetDisplayColumns();

            base.am_BeforeStepShown(Step);
        }

        /// <summary>
        /// Any add, remove or reset in AllColumns rebuilds the filtered list.
        /// </summary>
        private void AllColumns_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SetDisplayColumns();
        }


        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
         

            if (dgOBDVFields.SelectedItems != null)
            {
                // Selected items are copied first because each Remove raises CollectionChanged,
                // which rebuilds DisplayColumns and changes the grid's SelectedItems while it
                // would still be enumerated.
                var selectedItems = new List<AB_GenerationViewColumnEntity>();
                foreach (AB_GenerationViewColumnEntity viewColumnEntity in dgOBDVFields.SelectedItems)
                {
                    selectedItems.Add(viewColumnEntity);

                }

                if (selectedItems != null)
                {
                    foreach (AB_GenerationViewColumnEntity deleteItem in selectedItems)
                    {
                        _ModuleEntity.AllColumns.Remove(deleteItem);

                    }
                }
            }
            // Covers the case of nothing selected; when items were removed, the handler has
            // already rebuilt once per removal.
            SetDisplayColumns();
        }

        private void AddJoinFieldsBtn_Click(object sender, RoutedEventArgs e)
        {
            AB_AddFieldsWindow addFieldWindow = new AB_AddFieldsWindow(_ModuleEntity, _sharedObject);
            // ShowDialog blocks until the window closes, so the rebuild below sees whatever the
            // dialog changed, including edits that raise no CollectionChanged.
            addFieldWindow.ShowDialog();
            SetDisplayColumns();
        }

        private void dgOBDVFields_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            ObservableCollection<AB_Message> lError_LMs = new ObservableCollection<AB_Message>();
            // CellEditEnding fires before the edit is committed to the bound item, so validation
            // runs on the entity as it stood before this edit.
            _ModuleEntity.am_ValidateEntity(out lError_LMs);

        }

        private void ShowFieldsCB_ae_ValueChanged(object sender, EventArgs e)
        {
            SetDisplayColumns();
        }

        /// <summary>
        /// Rebuilds DisplayColumns from AllColumns by kind. Example: with PhysicalFieldsCB on,
        /// JoinFieldsCB and VirtualFieldsCB off and VirtualAndJoinFieldsCB on, every column is
        /// shown; turning the combined box off leaves only physical ones.
        /// </summary>
        private void SetDisplayColumns()
        {
            if (DisplayColumns == null)
            {
                DisplayColumns = new ObservableCollection<AB_GenerationViewColumnEntity>();
            }

            // Clearing before the null check means the grid empties when there is no entity.
            DisplayColumns.Clear();

            if (_ModuleEntity == null || _ModuleEntity.AllColumns == null)
            {
                return;
            }

            foreach (var item in _ModuleEntity.AllColumns)
            {
                // The joined test comes first, so a column flagged both joined and virtual is
                // filtered as joined.
                if (item.IsJoinedField)
                {
                    if (JoinFieldsCB.ap_Value == true || VirtualAndJoinFieldsCB.ap_Value == true)
                    {
                        DisplayColumns.Add(item);
                    }
                }
                else if (item.IsVirtual)
                {
                    if (VirtualFieldsCB.ap_Value == true || VirtualAndJoinFieldsCB.ap_Value == true)
                    {
                        DisplayColumns.Add(item);
                    }
                }
                else 
                {
                   // Physical columns depend on this checkbox alone; the combined checkbox does
                   // not affect them.
                   if (PhysicalFieldsCB.ap_Value == true)
                    {
                        DisplayColumns.Add(item);
                    }
                }
            }


        }

        private void ManageJoinedFieldBtn_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's DataContext is the grid row's column entity, which the dialog
            // receives so it works on that existing joined field.
            var item = (sender as MenuItem).DataContext as AB_GenerationViewColumnEntity;
            AB_AddFieldsWindow joinedFieldsWindow = new AB_AddFieldsWindow(_ModuleEntity, _sharedObject, item);
            joinedFieldsWindow.ShowDialog();
            SetDisplayColumns();

        }

        private void AddVirtualFieldsBtn_Click(object sender, RoutedEventArgs e)
        {
            // Unlike ManageVirtualFieldBtn_Click, no column is passed, so the dialog starts
            // without an existing field.
            AB_AddVirtualField addVirtualField = new AB_AddVirtualField(_ModuleEntity, _sharedObject, null);
            addVirtualField.ShowDialog();
            SetDisplayColumns();
        }

        private void VirtualAndJoinFieldsCB_ae_ValueChanged(object sender, EventArgs e)
        {
            // Rebuilds so the combined checkbox's new state takes effect on joined and virtual
            // rows.
            SetDisplayColumns();
        }

        private void ManageVirtualFieldBtn_Click(object sender, RoutedEventArgs e)
        {
            var item = (sender as MenuItem).DataContext as AB_GenerationViewColumnEntity;
            // Passes the clicked row's column so the dialog works on that existing virtual field,
            // then rebuilds once it closes.
            AB_AddVirtualField virtualFieldsWindow = new AB_AddVirtualField(_ModuleEntity, _sharedObject, item);
            virtualFieldsWindow.ShowDialog();
            SetDisplayColumns();
        }
    }
}

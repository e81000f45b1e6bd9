/*
 * Lets a wizard step reorder a module's columns for the content window and set two per-column
 * flags. When the step is about to show, the module entity is read from DataContext and its
 * columns are copied into ContentWindowColumns, sorted by display sequence. The move buttons
 * reorder the rows selected in dgContentWindow within that collection and then pass the whole
 * order to the shared wizard object. The check and uncheck handlers set IsContentWindowField or
 * ShowInExtendedView on the selected rows or on every row of the grid.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using WPF.SystemM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.CF.WizardShared;
using System.Collections.ObjectModel;

namespace OBMERA.CF.SystemWizardParts
{
    public partial class AB_OBDVContentWindowWizardPart : AB_WizardPartBase
    {
        //*********************************
        public AB_OBDVContentWindowWizardPart() : this(null) { }
        /// <summary>
        /// Runs on every showing of the step and replaces the collection, so the order is rebuilt
        /// from ContentWindowDiplaySequence each time; OrderBy is stable, so columns with equal
        /// sequences keep their AllColumns order.
        /// </summary>
        public override void am_BeforeStepShown(AB_WizardStep Step)
        {
            base.am_BeforeStepShown(Step);

            // DataContext must be an AB_GenerationModuleEntity; otherwise _moduleEntity is null
            // and reading AllColumns on the next line throws.
            _moduleEntity = DataContext as AB_GenerationModuleEntity;
            ContentWindowColumns = new ObservableCollection<AB_GenerationViewColumnEntity>
                (
                _moduleEntity.AllColumns.OrderBy(
                        o => { return o.ContentWindowDiplaySequence; }).ToList()
                );
        }
        //****************
        public static readonly DependencyProperty ContentWindowColumnsProperty = DependencyProperty.Register
       ("ContentWindowColumns",
       typeof(ObservableCollection<AB_GenerationViewColumnEntity>),
       typeof(AB_OBDVContentWindowWizardPart), new UIPropertyMetadata(null));
        /// <summary>
        /// Backed by a dependency property, so assigning a new collection raises a change
        /// notification that bindings on this property can observe.
        /// </summary>
        public ObservableCollection<AB_GenerationViewColumnEntity> ContentWindowColumns
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(ContentWindowColumnsProperty); }
            set { SetValue(ContentWindowColumnsProperty, value); }
        }

        //*********************************
        public AB_OBDVContentWindowWizardPart(AB_WizardPartInitArgs InputArgs)
            : base(InputArgs)
        {
            InitializeComponent();

  
            // The shared wizard object must be an AB_GenerationWizardShared or this cast throws;
            // Button_Click needs this field to report the new order.
            this._sharedObject = (AB_GenerationWizardShared)ap_SharedWizardObject;
        }
        public override void am_InitializeOrResetWizardPart()
        {
        }

        /// <summary>
        /// Registers the single step this part contributes: its id, title, description, image and a
        /// second step id.
        /// </summary>
        protected override void am_EnrollWizardSteps()
        {
            base.am_AddStep(new AB_WizardStep("OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.ContentWindow",
                                             "Content Window", "Content Window Options", "OBDVContentWindow.png", "OBMERA.CF.SystemWizardParts.AB_ModuleManagerWizardPart.Default"));
        }

        public const string Step_OBDVContentWindowWizardPart = "OBMERA.CF.SystemWizardParts.AB_OBDVContentWindowWizardPart.StartStep1";

        private AB_GenerationWizardShared _sharedObject;
        private AB_GenerationModuleEntity _moduleEntity;

        /// <summary>
        /// Handles all four move buttons: bTop, bUp and bDown are matched by reference, and any
        /// other sender moves the selection to the bottom.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.SelectedItems.Count == 0)
                return;

            // Copies the selection before any move, so the loops walk a fixed list instead of the
            // grid's live SelectedItems.
            var Selection = new List<AB_GenerationViewColumnEntity>();
            foreach (var x in dgContentWindow.SelectedItems)
            {
                Selection.Add((AB_GenerationViewColumnEntity)x);
            }

            if (sender == bTop)
            {
                int i = 0;
                // Ascending order keeps the selected rows in their relative order; with six rows
                // and a selection at 3 and 5, row 3 goes to 0 and then row 5 goes to 1.
                foreach (var x in Selection.OrderBy(x => ContentWindowColumns.IndexOf(x)).ToList())
                {
                    var index = ContentWindowColumns.IndexOf(x);
                    ContentWindowColumns.Move(index, i);
                    dgContentWindow.ScrollIntoView(x);
                    i++;
                }
            }

            else if (sender == bUp)
            {
                var AUX = Selection.OrderBy(x => ContentWindowColumns.IndexOf(x)).ToList();
                var First = AUX.First();
                // If the topmost selected row is already first, nothing moves, so a selection
                // shifts up only as a block.
                if (ContentWindowColumns.IndexOf(First) == 0)
                    return;

                // Moving in ascending order means each row steps into a slot the previous move has
                // just freed; rows at 2 and 4 end at 1 and 3.
                foreach (var x in AUX)
                {
                    var index = ContentWindowColumns.IndexOf(x);
                    ContentWindowColumns.Move(index, index - 1);
                    dgContentWindow.ScrollIntoView(x);
                }
            }
            
            else if (sender == bDown)
            {
                // Descending order is the mirror of bUp: the lowest selected row is checked
                // against the last index, and that row moves first.
                var AUX = Selection.OrderByDescending(x => ContentWindowColumns.IndexOf(x)).ToList();
                var First = AUX.First();
                if (ContentWindowColumns.IndexOf(First) == ContentWindowColumns.Count-1)
                    return;

                foreach (var x in AUX)
                {
                    var index = ContentWindowColumns.IndexOf(x);
                    ContentWindowColumns.Move(index, index + 1);
                    dgContentWindow.ScrollIntoView(x);
                }
            }
            else
            {
                // With six rows and a selection at 1 and 3, row 3 goes to 5, and then row 1 goes
                // to 4, so the selected rows keep their order at the end.
                var AUX = Selection.OrderByDescending(x => ContentWindowColumns.IndexOf(x)).ToList();
                int i = ContentWindowColumns.Count - 1;

                foreach (var x in AUX)
                {
                    var index = ContentWindowColumns.IndexOf(x);
                    ContentWindowColumns.Move(index, i);
                    dgContentWindow.ScrollIntoView(x);
                    i--;
                }
            }
           // Reached only when a move ran, because the empty-selection and edge cases return
           // early.
           _sharedObject.am_SetColumnsForContentWindowDisplayIndex(ContentWindowColumns);
        }

        /// <summary>
        /// Applies the checkbox value to IsContentWindowField on every column in
        /// ContentWindowColumns, whatever is selected.
        /// </summary>
        private void cbContentSU_ae_ValueChanged(object sender, EventArgs e)
        {
            var ck = (AB_CheckBoxWithLabel)sender;
            var tp = ck.ap_Value.Value;

            foreach (var x in ContentWindowColumns)
            {
                x.IsContentWindowField = tp;
            }
        }

        /// <summary>
        /// Changes only the rows selected in the grid; each selected item must be an
        /// AB_GenerationViewColumnEntity or the cast throws.
        /// </summary>
        private void CheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if(dgContentWindow.SelectedItems.Count==0)
                return;

            foreach (var x in dgContentWindow.SelectedItems)
            {
                ((AB_GenerationViewColumnEntity)x).IsContentWindowField = true;
            }
        }

        /// <summary>
        /// ShowInExtendedView is set through the AB_ViewColumnEntity type after casting each
        /// selected row.
        /// </summary>
        private void CheckExtendedSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.SelectedItems.Count == 0)
                return;
            foreach (var x in dgContentWindow.SelectedItems)
            {
                ((AB_ViewColumnEntity)(AB_GenerationViewColumnEntity)x).ShowInExtendedView = true;
            }
        }

        private void UncheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.SelectedItems.Count == 0)
                return;
            foreach (var x in dgContentWindow.SelectedItems)
            {
                ((AB_GenerationViewColumnEntity)x).IsContentWindowField = false;
                
            }
        }

        private void UncheckExtendedSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.SelectedItems.Count == 0)
                return;
            foreach (var x in dgContentWindow.SelectedItems)
            {
                ((AB_ViewColumnEntity)(AB_GenerationViewColumnEntity)x).ShowInExtendedView = false;

            }
        }

        /// <summary>
        /// Walks the grid's ItemsSource rather than ContentWindowColumns, and does nothing if no
        /// source has been set yet.
        /// </summary>
        private void CheckExtendedAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.ItemsSource == null)
                return;
            foreach (var x in dgContentWindow.ItemsSource)
            {
                ((AB_ViewColumnEntity)(AB_GenerationViewColumnEntity)x).ShowInExtendedView = true;
            }
        }
        private void UncheckExtendedAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.ItemsSource == null)
                return;
            foreach (var x in dgContentWindow.ItemsSource)
            {
                ((AB_ViewColumnEntity)(AB_GenerationViewColumnEntity)x).ShowInExtendedView = false;
            }
        }

        /// <summary>
        /// Clears IsContentWindowField on every row of the grid's ItemsSource.
        /// </summary>
        private void UncheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.ItemsSource == null)
                return;
            foreach (var x in dgContentWindow.ItemsSource)
            {
                ((AB_GenerationViewColumnEntity)x).IsContentWindowField = false;
            }
        }

        private void CheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgContentWindow.ItemsSource == null)
                return;
            foreach (var x in dgContentWindow.ItemsSource)
            {
                ((AB_GenerationViewColumnEntity)x).IsContentWindowField = true;
            }
        }
    }
}

/*
 * Shows the custom fields of a namespace as entries a user can fill in as search values, and moves
 * the template between visual states as a load progresses. Setting Namespace calls
 * LoadCustomSearchFields. That method sets Loading, remembers the namespace and starts an
 * asynchronous select on the view model, ordered by Sequence. The completion handler ignores
 * replies whose user state no longer matches the remembered namespace, then appends one
 * CustomFieldSearchEntity per returned record. UpdateStates runs after each step, and
 * GetCustomSearchEntities hands back only the entries that have a value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.ObjectModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel;
using System.Collections.Generic;
using System.Linq;

namespace OBMERA.CF.WPF.CF_CustomFieldValues
{
    /// <summary>
    /// The two groups are independent: CommonStates reflects whether a namespace is set, and
    /// RecordStates reflects whether a load is running and whether any fields came back.
    /// </summary>
    [TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Disabled", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "Busy", GroupName = "RecordStates")]
    [TemplateVisualState(Name = "NoRecords", GroupName = "RecordStates")]
    [TemplateVisualState(Name = "HasRecords", GroupName = "RecordStates")]
    public class CustomFieldSearchControl : Control
    {
        /// <summary>
        /// Each change of Namespace starts a fresh load through the callback below; the default of
        /// null leaves the control in the Disabled state.
        /// </summary>
        public static readonly DependencyProperty NamespaceProperty =
            DependencyProperty.Register("Namespace", typeof(String), typeof(CustomFieldSearchControl), new PropertyMetadata(null, Namespace_DependencyPropertyChanged));

        public String Namespace
        {
            get { return (String)GetValue(NamespaceProperty); }
            set { SetValue(NamespaceProperty, value); }
        }

        private static void Namespace_DependencyPropertyChanged(
        DependencyObject dependencyObject,
        DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            CustomFieldSearchControl control = dependencyObject as CustomFieldSearchControl;
            if (control == null)
            {
                return;
            }
            control.OnNamespaceChanged();
        }

        protected void OnNamespaceChanged()
        {
            LoadCustomSearchFields();
        }

        /// <summary>
        /// Holds the loaded fields; it stays null until the first completion creates it or a
        /// binding supplies one, and the handler appends into whichever collection is present.
        /// </summary>
        public static readonly DependencyProperty CustomFieldSearchEntitiesProperty =
            DependencyProperty.Register("CustomFieldSearchEntities", typeof(ObservableCollection<CustomFieldSearchEntity>), typeof(CustomFieldSearchControl), new PropertyMetadata(null));

        public ObservableCollection<CustomFieldSearchEntity> CustomFieldSearchEntities
        {
            get { return (ObservableCollection<CustomFieldSearchEntity>)GetValue(CustomFieldSearchEntitiesProperty); }
            set { SetValue(CustomFieldSearchEntitiesProperty, value); }
        }

        /// <summary>
        /// Loading is true from the start of a select until a matching reply arrives, and each
        /// change re-evaluates the visual states.
        /// </summary>
        public static readonly DependencyProperty LoadingProperty =
            DependencyProperty.Register("Loading", typeof(bool), typeof(CustomFieldSearchControl), new PropertyMetadata(false, Loading_OnPropertyChanged));

        public bool Loading
        {
            get { return (bool)GetValue(LoadingProperty); }
            set { SetValue(LoadingProperty, value); }
        }

        private static void Loading_OnPropertyChanged(
            DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            CustomFieldSearchControl control = dependencyObject as CustomFieldSearchControl;
            if (control == null)
            {
                return;
            }
            control.OnLoadingChanged();
        }

        protected void OnLoadingChanged()
        {
            UpdateStates();
        }

        /// <summary>
        /// Each control instance creates its own view model to run the select, and the constructor
        /// wires its completion event.
        /// </summary>
        public CF_CustomFieldsVM CustomFieldsViewModel { get; set; }

        /// <summary>
        /// Runs once for the type: it merges the control's resource dictionary into the application
        /// resources so the default style can be found, then points the default style key at this
        /// type; Application.Current must exist before the first control is created.
        /// </summary>
        static CustomFieldSearchControl()
        {
            Application.Current.Resources.MergedDictionaries.Add(
                new ResourceDictionary { Source = new System.Uri("/OBMERA.CF.WPF.CF_CustomFieldValues;component/CustomFieldSearchControlResources.xaml", System.UriKind.RelativeOrAbsolute) });
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomFieldSearchControl), new FrameworkPropertyMetadata(typeof(CustomFieldSearchControl)));
        }

        public CustomFieldSearchControl()
        {
            CustomFieldsViewModel = new CF_CustomFieldsVM();
            CustomFieldsViewModel.ae_SelectAsyncCompleted += ViewModel_ae_SelectAsyncCompleted;
        }

        /// <summary>
        /// Once the template parts exist, the control jumps to its current state without
        /// transitions.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            UpdateStates(false);
        }

        /// <summary>
        /// Order matters: a blank Namespace stops at Disabled; otherwise Normal is set, then Busy
        /// while loading, else NoRecords for a null or empty list, else HasRecords. Example:
        /// Namespace "Orders", Loading false and three entries give Normal and HasRecords.
        /// </summary>
        protected void UpdateStates(bool useTranistions = true)
        {
            if (String.IsNullOrWhiteSpace(Namespace))
            {
                VisualStateManager.GoToState(this, "Disabled", useTranistions);
                return;
            }
            //Normal (Enabled)
            VisualStateManager.GoToState(this, "Normal", useTranistions);
            //Busy
            if (Loading)
            {
                VisualStateManager.GoToState(this, "Busy", useTranistions);
                return;
            }
            //NoRecords
            if (CustomFieldSearchEntities == null || CustomFieldSearchEntities.Count == 0)
            {
                VisualStateManager.GoToState(this, "NoRecords", useTranistions);
                return;
            }
            //HasRecords
            VisualStateManager.GoToState(this, "HasRecords", useTranistions);
        }

        private void ViewModel_ae_SelectAsyncCompleted(System.Collections.IList entityRecords, AB_SelectReturnArgs selectReturnArgs)
        {
            // Replies carry the namespace they were requested for, so a late reply for an earlier
            // namespace is dropped. In that case Loading stays true while the newer request is
            // still pending.
            if (_CurrentNamespace != (string)selectReturnArgs.ap_UserState) return;

            Loading = false;
            // On failure the messages are shown one per line, and the handler then carries on with
            // whatever output records were returned.
            if (!selectReturnArgs.ap_IsSuccess)
            {
                //Show Error
                MessageBox.Show(string.Join(Environment.NewLine, selectReturnArgs.ap_Messages.Select(x => x.ToString())),"Error Loading Custom Fields",MessageBoxButton.OK,MessageBoxImage.Error);
            }
            if (CustomFieldSearchEntities == null)
            {
                CustomFieldSearchEntities = new ObservableCollection<CustomFieldSearchEntity>();
            }
            // The typed range variable casts each output record to CF_CustomFieldsEntity, and each
            // one becomes an entry with its field name and label, appended after any existing
            // entries.
            foreach (var item in
                from CF_CustomFieldsEntity x 
                in selectReturnArgs.ap_OutputRecords select
                    new CustomFieldSearchEntity(x.FieldName,x.FieldLabel))
            {
                CustomFieldSearchEntities.Add(item);
            }
            UpdateStates();
        }

        /// <summary>
        /// Namespace of the latest request, compared against each reply's user state.
        /// </summary>
        private string _CurrentNamespace { get; set; }
        /// <summary>
        /// Public so callers can reload the current namespace; a blank Namespace only refreshes the
        /// states.
        /// </summary>
        public void LoadCustomSearchFields()
        {
            if (String.IsNullOrWhiteSpace(Namespace))
            {
                UpdateStates();
                return;
            }
            Loading = true;
            _CurrentNamespace = Namespace;
            CF_CustomFieldsEntity dataEntity = new CF_CustomFieldsEntity() { ReferenceNamespace = Namespace };
            // The query is the default query of an entity with ReferenceNamespace set, ordered by
            // Sequence ascending, so fields are listed in that order.
            AB_Query query = dataEntity.am_BuildDefaultQuery();
            query.am_AddOrderBy(CF_CustomFieldsEntity.SequenceProperty, Sequence.Ascending);
            // The namespace is passed as user state so the completion handler can tell which
            // request a reply answers.
            AB_SelectInputArgs<CF_CustomFieldsEntity> selectInput = new AB_SelectInputArgs<CF_CustomFieldsEntity>(dataEntity,null,null,null){ap_UserState = Namespace,ap_Query = query};
            CustomFieldsViewModel.am_SelectAsync(selectInput);
            UpdateStates();
            // The old entries are cleared after the request starts, which leaves the list empty
            // until the reply appends the new fields.
            if (CustomFieldSearchEntities != null)
            {
                CustomFieldSearchEntities.Clear();
            }

        }

        /// <summary>
        /// Returns null rather than an empty sequence when there are no entries. Otherwise it
        /// returns a lazy filter of entries with a non-blank FieldValue, which reflects edits made
        /// before it is enumerated.
        /// </summary>
        public IEnumerable<CustomFieldSearchEntity> GetCustomSearchEntities()
        {
            if (CustomFieldSearchEntities == null || !CustomFieldSearchEntities.Any())
            {

                return null;
            }
            return CustomFieldSearchEntities.Where(x => !String.IsNullOrWhiteSpace(x.FieldValue));

        }


    }

}

/*
 * A drop-down that lists property code values (PropCodeValueEntity rows), shows each row's Value
 * and binds the chosen row's Code two-way. The list is narrowed by a code table ID or code table
 * name, either of which can be left empty. Setting DefaultPropertyCodeTable resolves a table name
 * through AB_DataPropertyController and writes it into PropertyCodeTable, which then runs the base
 * class's filter handler just as PropertyCodeTableID does. Changes to Code go to the base
 * IdChanged handler. am_SetParentProperties fills in the base settings and hooks Loaded, and
 * am_FetchAsync drops any filter that has no value before the base fetch runs.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.ObjectBusinessProcess;
using NORSAVAN.PropCodeValueBusinessProcess;
using NORSAVAN.PropTypeBusinessProcess;
using NORSAVAN.PropCodeValueDataEntity;
using System;
using System.Linq;

using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPF.PropCodeValue
{
    /// <summary>
    /// Interaction logic for PropCodeValueDropDown03.xaml
    /// </summary>
    public partial class PropCodeValueDropDown03 : AB_DropDownBase
    {
        #region Custom Dependency Properties

        /// <summary> Enables new keys as dependency properties.
        /// </summary>
        public static readonly DependencyProperty CodeProperty = DependencyProperty.Register
        (
          nameof(Code), 
          typeof(String), 
          typeof(PropCodeValueDropDown03), 
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged))
        );

        /// <summary> Enables new filters as dependency properties.
        /// </summary>
        public static readonly DependencyProperty PropertyCodeTableIDProperty = DependencyProperty.Register
        (
          nameof(PropertyCodeTableID), 
          typeof(Nullable<int>), 
          typeof(PropCodeValueDropDown03), 
          new FrameworkPropertyMetadata(null, new PropertyChangedCallback(AB_DropDownBase.FilterIdChanged))
        );

        /// <summary> Enables new filters as dependency properties.
        /// </summary>
        public static readonly DependencyProperty PropertyCodeTableProperty = DependencyProperty.Register
        (
          nameof(PropertyCodeTable), 
          typeof(String), 
          typeof(PropCodeValueDropDown03), 
          new FrameworkPropertyMetadata(null, new PropertyChangedCallback(AB_DropDownBase.FilterIdChanged))
        );

        /// <summary> Enables new filters as dependency properties.
        /// </summary>
        public static readonly DependencyProperty DefaultPropertyCodeTableProperty = DependencyProperty.Register
        (
          nameof(DefaultPropertyCodeTable), 
          typeof(String), 
          typeof(PropCodeValueDropDown03), 
          new PropertyMetadata(null, new PropertyChangedCallback(DefaultPropertyCodeTable_DependencyPropertyChanged))
        );

        #endregion

        #region Custom Dependency Property Accessors for the Key Properties

        /// <summary>Returns/sets the value of the CodeProperty DependencyProperty. 
        /// </summary>
        public String Code
        {
          // Code is bound two-way by default, and each assignment runs AB_DropDownBase.IdChanged,
          // as registered in CodeProperty's metadata.
          get { return (String)GetValue(CodeProperty); }
          set { SetValue(CodeProperty, value); }
        }

        #endregion

        #region Custom Dependency Property Accessors for the Filter Properties

        /// <summary>Returns/sets the value of the PropertyCodeTableIDProperty DependencyProperty. 
        /// </summary>
        public Nullable<int> PropertyCodeTableID
        {
          // Null means no table-ID filter: am_FetchAsync then removes that where clause instead of
          // filtering on null.
          get { return (Nullable<int>)GetValue(PropertyCodeTableIDProperty); }
          set { SetValue(PropertyCodeTableIDProperty, value); }
        }

        /// <summary>Returns/sets the value of the PropertyCodeTableProperty DependencyProperty. 
        /// </summary>
        public String PropertyCodeTable
        {
          // Can be set directly or derived from DefaultPropertyCodeTable; a null or whitespace
          // value removes the table-name filter at fetch time.
          get { return (String)GetValue(PropertyCodeTableProperty); }
          set { SetValue(PropertyCodeTableProperty, value); }
        }

        /// <summary>Returns/sets the value of the DefaultPropertyCodeTableProperty DependencyProperty.
        /// </summary>
        public String DefaultPropertyCodeTable
        {
          // Only a non-blank value has any effect: for example, "Gender" is passed to
          // am_GetPropertyCodeTableName, and the returned name is written into PropertyCodeTable.
          get { return (String)GetValue(DefaultPropertyCodeTableProperty); }
          set { SetValue(DefaultPropertyCodeTableProperty, value); }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// The constructor does nothing; all setup happens in am_SetParentProperties.
        /// </summary>
        public PropCodeValueDropDown03()
        {
        }

        #endregion

        #region Custom Dependency Property Change Methods for Parent Properties

        /// <summary>
        /// Static callback for DefaultPropertyCodeTable. If the object is not a
        /// PropCodeValueDropDown03, the cast yields null and the change is ignored.
        /// </summary>
        private static void DefaultPropertyCodeTable_DependencyPropertyChanged
        (
          DependencyObject dependencyObject, 
          DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs
        )
        {
          PropCodeValueDropDown03 PropCodeValueDropDown03Instance = dependencyObject as PropCodeValueDropDown03;

          if (PropCodeValueDropDown03Instance == null)
          {
            return;
          }

          PropCodeValueDropDown03Instance.OnPropertyCodeTableChanged();
        }

        #endregion

        #region Method OnPropertyCodeTableChanged
        /// <summary>
        /// Name: OnPropertyCodeTableChanged
        /// Summary: Allow usage of: DefaultPropertyCodeTable="Gender">
        /// </summary>
        protected void OnPropertyCodeTableChanged()
        {
          // Setting the default back to blank leaves PropertyCodeTable at its current value rather
          // than clearing it.
          if (String.IsNullOrWhiteSpace(DefaultPropertyCodeTable))
          {
            return;
          }

          // The assignment goes through the PropertyCodeTable dependency property, so
          // FilterIdChanged runs exactly as it would if the table name were set directly.
          PropertyCodeTable = AB_DataPropertyController.am_GetPropertyCodeTableName(DefaultPropertyCodeTable);
        }
        #endregion

        #region Custom Methods exposed to Parent
        /// <summary>Called from the Parent in the am_InitializeComponent funciton
        /// </summary>
        protected override void am_SetParentProperties()
        {
            #region Initial Visibility

            // The new, open-detail and search-and-select buttons are hidden, so only the list
            // itself is offered.
            this.ap_BtnNewDetailVisibility = Visibility.Collapsed;
            this.ap_BtnOpenDetailVisibility = Visibility.Collapsed;
            this.ap_BtnSearchAndSelectVisibility = Visibility.Collapsed;

            #endregion


            #region InitializeComponent
            this.InitializeComponent();
            #endregion

            // Setting this value allows the VisualComponent to wake up the Help SubBrowser when Help is pressed.
            this.ap_SbInterfaceReferenceID = "RFWPVI01";

            // Store in case needed in process
            this.ap_ViewModel = (new NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel());

            // Setting this value to non-null will automatically popoulate the browser with a content window in "Detail" view when F1 is pressed in a booklet or view type property in the search context.
            this.ap_DetailType = typeof(PropCodeValueDetail);

            #region Properties for DropDown

            this.ap_CurrentView = "FWPVV17_FWPB";

            // Fetching Properties for this object:
            this.ap_ComboBoxDisplayMemberPath = PropCodeValueEntity.ValueProperty.ap_PropertyName;
            // The base fetches this entity type and caps the list at 25 items.
            this.ap_EntityType = typeof(PropCodeValueEntity);
            this.ap_MaxCount = 25;
            // The key set is Code plus both table filters, while the filter set below leaves Code
            // out.
            this.ap_KeyDependencyProperties = new DependencyProperty[]
            {
              CodeProperty, 
              PropertyCodeTableIDProperty, 
              PropertyCodeTableProperty
            };

            this.ap_FilterDependencyProperties = new DependencyProperty[]
            {
              PropertyCodeTableIDProperty, 
              PropertyCodeTableProperty
            };

            // The handler runs on every Loaded event, not only the first.
            this.Loaded += PropCodeValueDropDown_Loaded;

            #endregion
        }

        private void PropCodeValueDropDown_Loaded(object sender, RoutedEventArgs e)
        {
          // The label is replaced only when metadata exists and the label still holds the generic
          // PROPERTYCODEVALUEID resource text, so a label set to anything else is kept.
          if 
          (
            (this.ap_PropertyMetaData != null) &&
            (this.ap_LabelText == DescriptionResource.PROPERTYCODEVALUEID)
          )
          {
            ap_LabelText = this.ap_PropertyMetaData.ap_Description;
          }
        }
        #endregion
 
        #region Custom Methods for Parent

        /// <summary>
        /// An overload next to DependencyObject.SetValue. It raises ap_KeysPopulating before
        /// assigning Code, so the flag is already set when IdChanged runs; swapping the two lines
        /// would run the callback without it.
        /// </summary>
        public void SetValue(String code)
        {
          this.ap_KeysPopulating = true;
          this.Code = code;
        }

        #endregion

        /// <summary>
        /// Rows are sorted by DefaultDisplaySequence in ascending order, not by the displayed
        /// Value.
        /// </summary>
        protected override void am_SetOrderBysForView(AB_Query query)
        {
            query.am_AddOrderBy(PropCodeValueEntity.DefaultDisplaySequenceProperty, Sequence.Ascending);
        }

        /// <summary>
        /// Only the filters that have values stay in the query. For example, with
        /// PropertyCodeTableID null and PropertyCodeTable "Gender", the ID clause is removed, only
        /// the table-name clause remains, and then the base runs the trimmed query.
        /// </summary>
        public override void am_FetchAsync(AB_FetchInputArgs fetchInputArgs)
        {
          if (PropertyCodeTableID.HasValue == false)
          {
            fetchInputArgs.ap_Query.am_RemoveWhereClause(PropCodeValueEntity.PropertyCodeTableIDProperty.ap_PropertyName);
          }

          if (String.IsNullOrWhiteSpace(PropertyCodeTable))
          {
            fetchInputArgs.ap_Query.am_RemoveWhereClause(PropCodeValueEntity.PropertyCodeTableProperty.ap_PropertyName);
          }

          base.am_FetchAsync(fetchInputArgs);
        }
    }
}

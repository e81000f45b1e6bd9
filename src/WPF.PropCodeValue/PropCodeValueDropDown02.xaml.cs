/*
 * The same drop-down pattern as PropCodeValueDropDown, but keyed and displayed on the entity's
 * Code instead of Value. Its new, open-detail and search-and-select buttons are collapsed.
 * DefaultPropertyCodeTable is resolved through AB_DataPropertyController into PropertyCodeTable,
 * which together with PropertyCodeTableID forms the filter pair handled by FilterIdChanged.
 * am_FetchAsync strips any unset filter from the query before the base fetch, and results are
 * sorted ascending by default display sequence.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.WPF.Base;

namespace WPF.PropCodeValue
{
	/// <summary>
	/// Interaction logic for PropCodeValueDropDown02.xaml
	/// </summary>
	public partial class PropCodeValueDropDown02 : AB_DropDownBase
	{
		/// <summary>
		/// Two-way by default, so a XAML binding on Code returns the selected code to its source
		/// without Mode=TwoWay.
		/// </summary>
		public static readonly System.Windows.DependencyProperty CodeProperty = System.Windows.DependencyProperty.Register("Code", typeof(string), typeof(PropCodeValueDropDown02), new System.Windows.FrameworkPropertyMetadata(null,
			System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

		public string Code
		{
			get { return (string)GetValue(CodeProperty); }
			set { SetValue(CodeProperty, value); }
		}

		/// <summary>
		/// A null ID means no ID filter, because am_FetchAsync then removes that where clause.
		/// </summary>
		public static readonly System.Windows.DependencyProperty PropertyCodeTableIDProperty = System.Windows.DependencyProperty.Register("PropertyCodeTableID", typeof(int?), typeof(PropCodeValueDropDown02),
			new System.Windows.FrameworkPropertyMetadata(defaultValue: null, propertyChangedCallback: AB_DropDownBase.FilterIdChanged));

		public int? PropertyCodeTableID
		{
			get { return (int?)GetValue(PropertyCodeTableIDProperty); }
			set { SetValue(PropertyCodeTableIDProperty, value); }
		}

		public static readonly System.Windows.DependencyProperty PropertyCodeTableProperty = System.Windows.DependencyProperty.Register("PropertyCodeTable", typeof(string), typeof(PropCodeValueDropDown02),
			new System.Windows.FrameworkPropertyMetadata(null, propertyChangedCallback: AB_DropDownBase.FilterIdChanged));

		public string PropertyCodeTable
		{
			get { return (string)GetValue(PropertyCodeTableProperty); }
			set { SetValue(PropertyCodeTableProperty, value); }
		}

		/// <summary>
		/// Drives filtering only indirectly, by writing PropertyCodeTable in
		/// OnPropertyCodeTableChanged.
		/// </summary>
		public static readonly System.Windows.DependencyProperty DefaultPropertyCodeTableProperty = System.Windows.DependencyProperty.Register("DefaultPropertyCodeTable", typeof(string), typeof(PropCodeValueDropDown02),
			new System.Windows.PropertyMetadata(null, DefaultPropertyCodeTable_DependencyPropertyChanged));

		public string DefaultPropertyCodeTable
		{
			get { return (string)GetValue(DefaultPropertyCodeTableProperty); }
			set { SetValue(DefaultPropertyCodeTableProperty, value); }
		}

		private static void DefaultPropertyCodeTable_DependencyPropertyChanged(System.Windows.DependencyObject dependencyObject, System.Windows.DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{

			// The callback is static; an owner that is not this control type is ignored.
			PropCodeValueDropDown02 d = dependencyObject as PropCodeValueDropDown02;
			if (d == null)
				return;

			d.OnPropertyCodeTableChanged();
		}

		protected void OnPropertyCodeTableChanged()
		{
			// Blank input returns early, so an existing PropertyCodeTable survives when the
			// default is cleared.
			if (string.IsNullOrWhiteSpace(DefaultPropertyCodeTable))
				return;

			// This assignment raises FilterIdChanged through PropertyCodeTable's metadata.
			this.PropertyCodeTable = AB_DataPropertyController.am_GetPropertyCodeTableName(this.DefaultPropertyCodeTable);
		}
		protected override void am_SetParentProperties()
		{
			// The three button visibilities are assigned before InitializeComponent loads the
			// XAML.
			this.ap_BtnNewDetailVisibility = System.Windows.Visibility.Collapsed;
			this.ap_BtnOpenDetailVisibility = System.Windows.Visibility.Collapsed;
			this.ap_BtnSearchAndSelectVisibility = System.Windows.Visibility.Collapsed;

			this.InitializeComponent();

			this.ap_SbInterfaceReferenceID = "RFWPVI01";
			this.ap_ViewModel = new NORSAVAN.PropCodeValueViewModel.PropCodeValueViewModel();
			this.ap_DetailType = typeof(PropCodeValueDetail);
			this.ap_CurrentView = "FWPVV17_FWPB";
			// List items display the entity's Code property, unlike PropCodeValueDropDown, which
			// displays Value.
			this.ap_ComboBoxDisplayMemberPath = NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity.CodeProperty.ap_PropertyName;
			this.ap_EntityType = typeof(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity);
			this.ap_MaxCount = 25;

			// The array length is inferred as three, with Code first and then both filter
			// properties.
			this.ap_KeyDependencyProperties = new System.Windows.DependencyProperty[] { CodeProperty, PropertyCodeTableIDProperty, PropertyCodeTableProperty };
			this.ap_FilterDependencyProperties = new System.Windows.DependencyProperty[2] { PropertyCodeTableIDProperty, PropertyCodeTableProperty };

			this.Loaded += PropCodeValueDropDown_Loaded;
		}

		private void PropCodeValueDropDown_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			// Only the generic PROPERTYCODEVALUEID label text is swapped for the metadata
			// description, and only when metadata exists.
			if (this.ap_PropertyMetaData != null && this.ap_LabelText == NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROPERTYCODEVALUEID)
			{
				this.ap_LabelText = this.ap_PropertyMetaData.ap_Description;
			}
		}

		/// <summary>
		/// Overloads DependencyObject.SetValue; the Code setter uses the two-argument form, so this
		/// does not recurse.
		/// </summary>
		public void SetValue(string code)
		{
			// Set before assigning Code so that the flag is in place when IdChanged fires; an
			// unchanged code raises no callback.
			this.ap_KeysPopulating = true;
			this.Code = code;
		}

		protected override void am_SetOrderBysForView(OBMERA.Core.NORSAVAN.Base.AB_Query query)
		{
			// Items are ordered ascending by DefaultDisplaySequence.
			query.am_AddOrderBy(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity.DefaultDisplaySequenceProperty, OBMERA.Core.NORSAVAN.Base.Sequence.Ascending);
		}

		public override void am_FetchAsync(OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs fetchInputArgs)
		{
			// For example, an ID of 7 with a blank table name keeps the ID filter and drops the
			// name filter.
			if (!this.PropertyCodeTableID.HasValue)
				fetchInputArgs.ap_Query.am_RemoveWhereClause(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity.PropertyCodeTableIDProperty.ap_PropertyName);

			if (string.IsNullOrWhiteSpace(this.PropertyCodeTable))
				fetchInputArgs.ap_Query.am_RemoveWhereClause(NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity.PropertyCodeTableProperty.ap_PropertyName);

			base.am_FetchAsync(fetchInputArgs);
		}
	}
}

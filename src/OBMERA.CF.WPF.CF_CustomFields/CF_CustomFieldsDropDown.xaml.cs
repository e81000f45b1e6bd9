/*
 * Drop-down for picking a custom field record, built on AB_DropDownBase. am_SetParentProperties
 * loads the XAML and configures the base with a new view model, the detail form type, FieldName as
 * the display member, the entity type and an ap_MaxCount of 25. It also names FieldNameProperty as
 * the key property. CustomFieldId and FieldName both bind two-way by default and report changes
 * through IdChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.WPF.Base;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsViewModel;
using OBMERA.CF.NORSAVAN.CF_CustomFieldsDataEntity;


namespace OBMERA.CF.WPF.CF_CustomFields
{
	/// <summary>
	/// Interaction logic for CF_CustomFieldsDropDown.xaml
	/// </summary>
	public partial class CF_CustomFieldsDropDown : AB_DropDownBase
	{
        /// <summary>
        /// Both dependency properties share the IdChanged callback, so a change to either the id or
        /// the name goes through the same handler.
        /// </summary>
        public static readonly DependencyProperty CustomFieldIdProperty = DependencyProperty.Register("CustomFieldId", typeof(System.Nullable<System.Guid>), typeof(CF_CustomFieldsDropDown), (new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IdChanged))));
        public System.Nullable<System.Guid> CustomFieldId
        {
            get
            {
                return (System.Nullable<System.Guid>)(GetValue(CustomFieldIdProperty));
            }
            set
            {
                SetValue(CustomFieldIdProperty, value);
            }
        }
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register("FieldName", typeof(System.String), typeof(CF_CustomFieldsDropDown), (new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(IdChanged))));
        public System.String FieldName
        {
            get
            {
                return (System.String)(GetValue(FieldNameProperty));
            }
            set
            {
                SetValue(FieldNameProperty, value);
            }
        }
        
		protected override void am_SetParentProperties()
		{
			InitializeComponent();
			this.ap_SbInterfaceReferenceID = "CF_CustomFieldsDropDown";
			this.ap_ViewModel = new CF_CustomFieldsVM();
			this.ap_DetailType = typeof(CF_CustomFieldsDetail);
			this.ap_CurrentView = "CF_CustomFields";
			this.ap_ComboBoxDisplayMemberPath = CF_CustomFieldsEntity.FieldNameProperty.ap_PropertyName;
			this.ap_EntityType = typeof(CF_CustomFieldsEntity);
			this.ap_MaxCount = 25;
			// Only FieldNameProperty is listed here as a key property; CustomFieldId is not
			// included.
			this.ap_KeyDependencyProperties = new DependencyProperty[]{FieldNameProperty};
		}
		/// <summary>
		/// ap_KeysPopulating is raised before the id is assigned, so the change callback already
		/// sees the flag set when it runs.
		/// </summary>
		public void SetValue(System.Nullable<System.Guid> CustomFieldId)
		{
			this.ap_KeysPopulating = true;
			this.CustomFieldId = CustomFieldId;
		}
	}
}

using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity;
using OBMERA.CF.NORSAVAN.CF_CustomFieldValuesViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;

namespace OBMERA.CF.WPF.CF_CustomFieldValues
{
    /// <summary>
    /// Interaction logic for CF_CustomFieldValuesDropDown.xaml
    /// </summary>
    public partial class CF_CustomFieldValuesDropDown : AB_DropDownBase
    {
        #region Dependency Properties
        /// <summary>
        /// The field reference namespace.
        /// </summary>
        public static readonly DependencyProperty ReferenceNamespaceProperty = DependencyProperty.Register(
            "ReferenceNamespace",
            typeof(string),
            typeof(CF_CustomFieldValuesDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// Gets or sets the reference namespace.
        /// </summary>
        /// <value>The reference namespace.</value>
        public string ReferenceNamespace
        {
            get
            {
                return (string)base.GetValue(ReferenceNamespaceProperty);
            }

            set
            {
                base.SetValue(ReferenceNamespaceProperty, value);
            }
        }

        /// <summary>
        /// The field reference key.
        /// </summary>
        public static readonly DependencyProperty ReferenceKeyProperty = DependencyProperty.Register(
            "ReferenceKey",
            typeof(string),
            typeof(CF_CustomFieldValuesDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// Gets or sets the reference key.
        /// </summary>
        /// <value>The reference key.</value>
        public string ReferenceKey
        {
            get
            {
                return (string)base.GetValue(ReferenceKeyProperty);
            }

            set
            {
                base.SetValue(ReferenceKeyProperty, value);
            }
        }

        /// <summary>
        /// The field name.
        /// </summary>
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register(
            "FieldName",
            typeof(string),
            typeof(CF_CustomFieldValuesDropDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(AB_DropDownBase.IdChanged)));

        /// <summary>
        /// Gets or sets the field name.
        /// </summary>
        /// <value>The field name.</value>
        public string FieldName
        {
            get
            {
                return (string)base.GetValue(FieldNameProperty);
            }

            set
            {
                base.SetValue(FieldNameProperty, value);
            }
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Set and Enroll the parent properties of this. These serve as a starting point for inheritance.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.InitializeComponent();

            this.ap_SbInterfaceReferenceID = "CF_CustomFieldValuesDropDown";
            this.ap_ViewModel = new CF_CustomFieldValuesVM();
            this.ap_DetailType = typeof(CF_CustomFieldValuesDetail);

            this.ap_CurrentView = "CF_CustomFieldValues";
            this.ap_ComboBoxDisplayMemberPath = CF_CustomFieldValuesEntity.ReferenceNamespaceProperty.ap_PropertyName;
            this.ap_EntityType = typeof(CF_CustomFieldValuesEntity);
            this.ap_MaxCount = 25;

            this.ap_KeyDependencyProperties = new DependencyProperty[]
            {
                ReferenceNamespaceProperty,
                ReferenceKeyProperty,
                FieldNameProperty
            };
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="ReferenceNamespace">The reference namespace.</param>
        /// <param name="ReferenceKey">The reference key.</param>
        /// <param name="FieldName">The field name.</param>
        public void SetValue(string ReferenceNamespace, string ReferenceKey, string FieldName)
        {
            this.ap_KeysPopulating = true;
            this.ReferenceNamespace = ReferenceNamespace;
            this.ReferenceKey = ReferenceKey;
            this.FieldName = FieldName;
        }
        #endregion
    }
}

/*
 * Dialog window that either builds one new virtual column for a module or edits the module's
 * existing virtual columns, then validates and commits the result. When the window loads, it fills
 * the bound lists from ModuleEntity.AllColumns: existing virtual columns, operators, numeric and
 * string columns, and field types. It picks new or edit mode from whether a field was passed in.
 * In new mode the working column is a fresh entity that is validated and handed to the shared
 * wizard object on save. In edit mode each chosen column is deep-copied into ModifiedVirtualFields
 * and the copy is edited; on save, every copy that passes validation is written back onto its
 * original.
 */
#region Using Directives

using OBMERA.CF.SystemWizardParts.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using OBMERA.CF.WizardShared;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base;

#endregion

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_AddVirtualField.xaml
    /// </summary>
    public partial class AB_AddVirtualField : Window
    {
        #region Private Properties

        /// <summary>
        /// Shared wizard object given to the constructor; only used on save in new mode, to add the
        /// new column to the module.
        /// </summary>
        private AB_GenerationWizardShared _sharedObject;
        /// <summary>
        /// Backing store for DefaultSeparators, built on first read.
        /// </summary>
        private Dictionary<string, string> _DefaultSeparators;

        #endregion

        #region Public Dependency Properties

        /// <summary>
        /// These dependency properties default to null; the list-valued ones stay null until the
        /// Loaded handler fills them.
        /// </summary>
        public static readonly DependencyProperty ExistingVirtualsProperty = DependencyProperty.Register("ExistingVirtuals", typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));
        /// <summary>
        /// The column the form currently edits: a fresh entity in new mode, the working copy from
        /// ModifiedVirtualFields in edit mode, or null when no existing column is chosen. Most
        /// handlers below check it for null first.
        /// </summary>
        public static readonly DependencyProperty VirtualFieldProperty = DependencyProperty.Register("VirtualField", typeof(AB_GenerationViewColumnEntity), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        public static readonly DependencyProperty ModuleEntityProperty = DependencyProperty.Register("ModuleEntity", typeof(AB_GenerationModuleEntity), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        public static readonly DependencyProperty OperatorsProperty = DependencyProperty.Register("Operators", typeof(ObservableCollection<string>), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        public static readonly DependencyProperty EligibleCalculationPropertiesProperty = DependencyProperty.Register("EligibleCalculationProperties", typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        public static readonly DependencyProperty EligibleStringPropertiesProperty = DependencyProperty.Register("EligibleStringProperties", typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        /// <summary>
        /// Custom separator text typed by the user; SaveBtn_Click copies it into a concatenation
        /// field only when the field's own separator is still empty.
        /// </summary>
        public static readonly DependencyProperty SeparatorTextProperty = DependencyProperty.Register("SeparatorText", typeof(string), typeof(AB_AddVirtualField), new UIPropertyMetadata(null));

        /// <summary>
        /// Maps each original existing virtual column to the deep copy the user edits. An entry is
        /// added the first time a column is picked, and originals are updated only in
        /// SaveBtn_Click. Because copies are reused, edits survive switching between columns in the
        /// combo box.
        /// </summary>
        public Dictionary<AB_GenerationViewColumnEntity, AB_GenerationViewColumnEntity> ModifiedVirtualFields { get; set; }

        #endregion
        #region Public Properties

        public ObservableCollection<AB_GenerationViewColumnEntity> ExistingVirtuals
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(ExistingVirtualsProperty); }
            set { SetValue(ExistingVirtualsProperty, value); }
        }

        public AB_GenerationViewColumnEntity VirtualField
        {
            get { return (AB_GenerationViewColumnEntity)GetValue(VirtualFieldProperty); }
            set { SetValue(VirtualFieldProperty, value); }
        }

        public AB_GenerationModuleEntity ModuleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(ModuleEntityProperty); }
            set { SetValue(ModuleEntityProperty, value); }
        }

        public ObservableCollection<string> Operators
        {
            get { return (ObservableCollection<string>)GetValue(OperatorsProperty); }
            set { SetValue(OperatorsProperty, value); }
        }

        public ObservableCollection<AB_GenerationViewColumnEntity> EligibleCalculationProperties
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(EligibleCalculationPropertiesProperty); }
            set { SetValue(EligibleCalculationPropertiesProperty, value); }
        }

        public ObservableCollection<AB_GenerationViewColumnEntity> EligibleStringProperties
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(EligibleStringPropertiesProperty); }
            set { SetValue(EligibleStringPropertiesProperty, value); }
        }

        public string SeparatorText
        {
            get { return (string)GetValue(SeparatorTextProperty); }
            set { SetValue(SeparatorTextProperty, value); }
        }

        /// <summary>
        /// Maps separator text to a display label and is created lazily with two entries: a single
        /// space and a comma followed by a space. _SetVirtualFieldFromComboBox treats any other
        /// separator as custom and shows it in SeparatorText.
        /// </summary>
        public Dictionary<string, string> DefaultSeparators
        {
            get
            {
                if (this._DefaultSeparators == null)
                {
                    this._DefaultSeparators = new Dictionary<string, string>();
                    this._DefaultSeparators.Add(" ", "Space");
                    this._DefaultSeparators.Add(", ", "Comma");
                }
                return this._DefaultSeparators;
            }
            set
            {
                this._DefaultSeparators = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the inputs before InitializeComponent, so ModuleEntity and VirtualField are set
        /// before the XAML is built; the list properties are filled later in Loaded. Passing
        /// FieldToOpen opens the window in edit mode with that column selected; omitting it opens
        /// in new mode.
        /// </summary>
        public AB_AddVirtualField(AB_GenerationModuleEntity moduleEntity, AB_GenerationWizardShared sharedObject, AB_GenerationViewColumnEntity FieldToOpen = null)
        {
            this._sharedObject = sharedObject;
            this.ModuleEntity = moduleEntity;
            this.VirtualField = FieldToOpen;

            this.ModifiedVirtualFields = new Dictionary<AB_GenerationViewColumnEntity, AB_GenerationViewColumnEntity>();
            InitializeComponent();
            // The window is its own DataContext, so XAML bindings resolve against the dependency
            // properties above.
            this.DataContext = this;
            this.Loaded += AB_AddVirtualField_Loaded;
        }

        #endregion

        #region Private Methods

        private void AB_AddVirtualField_Loaded(object sender, RoutedEventArgs e)
        {
            // Existing virtual columns are the module columns flagged IsVirtual; this is the
            // source for the edit-mode combo box.
            this.ExistingVirtuals = new ObservableCollection<AB_GenerationViewColumnEntity>(ModuleEntity.AllColumns.Where(x => x.IsVirtual));
            // The selection is set before a radio button is checked, so when edit mode is chosen
            // the combo box already holds the field passed to the constructor.
            this.ExistingVirtualCB.SelectedItem = this.VirtualField;
            // A null field means new mode, otherwise edit mode; setting IsChecked raises the radio
            // button's Checked event.
            if (this.VirtualField == null)
            {
                this.NewVirtualRB.IsChecked = true;
            }
            else
            {
                this.ManageVirtualRB.IsChecked = true;
            }

            // Allowed operators; _ValidateVirtualField checks calculation rows against this list,
            // so validation relies on Loaded having run.
            this.Operators = new ObservableCollection<string>() { "+", "-", "/", "*" };

            //Gather up eligible numeric fields.
            this.EligibleCalculationProperties = new ObservableCollection<AB_GenerationViewColumnEntity>();
            // Columns typed Decimal or Integer are the candidates for calculation rows.
            foreach (AB_GenerationViewColumnEntity vce in this.ModuleEntity.AllColumns)
            {
                if (this._IsNumericField(vce))
                {
                    this.EligibleCalculationProperties.Add(vce);
                }
            }
            //Gather up eligible strings.
            this.EligibleStringProperties = new ObservableCollection<AB_GenerationViewColumnEntity>();
            // Columns typed String are the candidates for concatenation and substring fields.
            foreach (AB_GenerationViewColumnEntity vce in this.ModuleEntity.AllColumns)
            {
                if (this._IsStringField(vce))
                {
                    this.EligibleStringProperties.Add(vce);
                }
            }
            // The field type combo shows every value of AB_VirtualFieldTypes.
            this.FieldTypeCB.ItemsSource = Enum.GetValues(typeof(AB_VirtualFieldTypes));
        }

        /// <summary>
        /// True only when PropertyType is set and equals Decimal or Integer; a null PropertyType
        /// yields false instead of reaching the cast.
        /// </summary>
        private bool _IsNumericField(AB_GenerationViewColumnEntity vce)
        {
            bool ret = false;
            if (vce.PropertyType != null)
            {
                AB_PropertyTypes pt = (AB_PropertyTypes)vce.PropertyType;
                if (pt == AB_PropertyTypes.Decimal || pt == AB_PropertyTypes.Integer)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// True only when PropertyType equals String; a null PropertyType is unequal to String and
        /// returns false at the first check.
        /// </summary>
        private bool _IsStringField(AB_GenerationViewColumnEntity vce)
        {
            if (vce.PropertyType != AB_PropertyTypes.String)
            {
                return false;
            }
            return vce.PropertyType != null;
        }

        /// <summary>
        /// Runs the entity's own validation first, then the checks for its virtual field type, and
        /// returns false if any check fails. Type-specific problems are gathered and added as one
        /// error message: ErrorsForField followed by ViewField, then each problem on its own line.
        /// </summary>
        private bool _ValidateVirtualField(AB_GenerationViewColumnEntity EntityToValidate, out ObservableCollection<AB_Message> Messages)
        {
            bool validForSave = true;
            Messages = new ObservableCollection<AB_Message>();

            // Messages from the entity's own validation replace the empty collection created
            // above, and type-specific errors are appended to them.
            validForSave = EntityToValidate.am_ValidateEntity(out Messages);

            List<string> MessageList = new List<string>();

            switch (EntityToValidate.VirtualFieldType)
            {
                case AB_VirtualFieldTypes.Calculation:
                    // A null or empty row list fails a calculation without adding any message.
                    if (EntityToValidate.VirtualCalculationFields != null && EntityToValidate.VirtualCalculationFields.Count > 0)
                    {
                        foreach (AB_CalculationVirtualEntity cve in EntityToValidate.VirtualCalculationFields)
                        {
                            // Every row must reference a property and must not be of Constant
                            // type, so constants are rejected in calculations.
                            if (cve.VirtualProperty == null || cve.VirtualPropertyType == AB_VirtualPropertyType.Constant)
                            {
                                validForSave = false;
                                MessageList.Add(DescriptionResource.CalculationPropertyMustBeSelected);
                            }

                            // The first row takes no operator; each later row must use one of the
                            // Operators. Example: rows A, + B, * C pass, while a second row with
                            // "%" or an empty operator fails.
                            if (EntityToValidate.VirtualCalculationFields.IndexOf(cve) != 0)
                            {
                                if (String.IsNullOrEmpty(cve.Operator) || !this.Operators.Contains(cve.Operator))
                                {
                                    validForSave = false;
                                    MessageList.Add(DescriptionResource.OperatorIsInvalid);
                                }
                            }
                        }

                    }
                    else
                    {
                        validForSave = false;
                    }
                    break;
                case AB_VirtualFieldTypes.Concatenation:
                    // The same empty-list rule as for calculations applies here.
                    if (EntityToValidate.VirtualCalculationFields != null && EntityToValidate.VirtualCalculationFields.Count > 0)
                    {
                        foreach (AB_CalculationVirtualEntity cve in EntityToValidate.VirtualCalculationFields)
                        {
                            // A row fails when it has no property and its type is still the
                            // default. A Constant row fails when its Constant text is empty.
                            if (cve.VirtualProperty == null && cve.VirtualPropertyType == default(AB_VirtualPropertyType))
                            {
                                validForSave = false;
                                MessageList.Add(DescriptionResource.ConcatenationPropertyMustBeSelected);
                            }
                            else if (String.IsNullOrEmpty(cve.Constant) && cve.VirtualPropertyType == AB_VirtualPropertyType.Constant)
                            {
                                validForSave = false;
                                MessageList.Add(DescriptionResource.ConstantFieldMustHaveAValueIfConstantTypeIsSelected);
                            }
                        }
                    }
                    else
                    {
                        validForSave = false;
                    }
                    break;
                case AB_VirtualFieldTypes.Substring:
                    if (EntityToValidate.SubstringProperty == null)
                    {
                        validForSave = false;
                        MessageList.Add(DescriptionResource.SubstringPropertyMustBeSelected);
                    }
                    if (EntityToValidate.SubstringStartPosition == null)
                    {
                        validForSave = false;
                        MessageList.Add(DescriptionResource.StartPositionMustHaveAValue);
                    }
                    if (EntityToValidate.SubstringEndPosition == null)
                    {
                        validForSave = false;
                        MessageList.Add(DescriptionResource.EndPositionMustHaveAValue);
                    }
                    // With nullable ints this comparison is false when either value is null, so a
                    // missing position yields only its "must have a value" message. Example: start
                    // 0 and end 0, the defaults from _SetDefaults, give 0 <= 0 and fail; start 2
                    // and end 5 pass.
                    if (EntityToValidate.SubstringEndPosition <= EntityToValidate.SubstringStartPosition)
                    {
                        validForSave = false;
                        MessageList.Add(DescriptionResource.EndPositionMustBeGreaterThanStartPosition);
                    }
                    break;
            }

            if (MessageList.Count > 0)
            {
                Messages.Add(new AB_Message(string.Format("{0}{1}{2}", DescriptionResource.ErrorsForField + EntityToValidate.ViewField, Environment.NewLine, string.Join(Environment.NewLine, MessageList)), AB_MessageType.Error));
            }
            return validForSave;
        }


        #endregion

        #region Events
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            // A concatenation field with no separator takes the custom SeparatorText before
            // validation, so a typed separator is saved.
            if (VirtualField != null && VirtualField.VirtualFieldType == AB_VirtualFieldTypes.Concatenation && String.IsNullOrEmpty(VirtualField.VirtualConcatenationSeperator))
            {
                VirtualField.VirtualConcatenationSeperator = SeparatorText;
            }
            // New mode validates the single working column, adds it to the module through the
            // shared object and closes. On failure the messages are shown joined by commas, and
            // the window stays open.
            if (NewVirtualRB.IsChecked == true)
            {
                ObservableCollection<AB_Message> Messages;
                if (!this._ValidateVirtualField(VirtualField, out Messages))
                {
                    MessageBox.Show(string.Join(", ", Messages));
                    return;
                }
                this._sharedObject.am_AddVirtualColumnToModule(this.ModuleEntity, this.VirtualField);
                this.Close();
            }
            else
            {
                // Edit mode validates each working copy on its own. A copy that passes has the
                // properties below written back onto its original, even when other copies fail; a
                // failing copy only adds its messages.
                ObservableCollection<AB_Message> OverAllMessages = new ObservableCollection<AB_Message>();

                foreach (KeyValuePair<AB_GenerationViewColumnEntity, AB_GenerationViewColumnEntity> kvp in this.ModifiedVirtualFields)
                {
                    AB_GenerationViewColumnEntity ActualField = kvp.Key;
                    AB_GenerationViewColumnEntity ModifiedField = kvp.Value;
                    ObservableCollection<AB_Message> Messages;
                    if (this._ValidateVirtualField(ModifiedField, out Messages))
                    {
                        ActualField.ViewField = ModifiedField.ViewField;
                        ActualField.ColumnDescription = ModifiedField.ColumnDescription;
                        ActualField.EntityPropertyName = ModifiedField.EntityPropertyName;
                        ActualField.VirtualFieldType = ModifiedField.VirtualFieldType;
                        ActualField.Type = ModifiedField.Type;
                        // The collection reference is assigned, so the original and the copy hold
                        // the same row collection afterwards.
                        ActualField.VirtualCalculationFields = ModifiedField.VirtualCalculationFields;
                        ActualField.VirtualConcatenationSeperator = ModifiedField.VirtualConcatenationSeperator;
                        ActualField.VirtualStringFormat = ModifiedField.VirtualStringFormat;
                        ActualField.SubstringStartPosition = ModifiedField.SubstringStartPosition;
                        ActualField.SubstringEndPosition = ModifiedField.SubstringEndPosition;
                        ActualField.SubstringProperty = ModifiedField.SubstringProperty;
                    }
                    else
                    {
                        foreach (AB_Message ame in Messages)
                        {
                            OverAllMessages.Add(ame);
                        }
                    }

                }
                // Any failure keeps the window open so the listed fields can be corrected; copies
                // already written back stay written.
                if (OverAllMessages.Count > 0)
                {
                    MessageBox.Show(string.Join(", ", OverAllMessages));
                    return;
                }
                this.Close();
            } 
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds an empty row only when the working field has a row list, which _SetDefaults creates
        /// for Calculation and Concatenation.
        /// </summary>
        private void AddRowBtn_Click(object sender, RoutedEventArgs e)
        {
            if (this.VirtualField.VirtualCalculationFields != null)
            {
                this.VirtualField.VirtualCalculationFields.Add(new AB_CalculationVirtualEntity());
            }
                       
        }

        /// <summary>
        /// The row to remove is taken from the clicked button's DataContext.
        /// </summary>
        private void RemoveCalculationFieldBtn_Click(object sender, RoutedEventArgs e)
        {
            AB_CalculationVirtualEntity rowEntity = (sender as Button).DataContext as AB_CalculationVirtualEntity;
            this.VirtualField.VirtualCalculationFields.Remove(rowEntity);
        }

        /// <summary>
        /// Concatenation rows live in the same VirtualCalculationFields list as calculation rows,
        /// so removal works the same way.
        /// </summary>
        private void RemoveConcatenationFieldBtn_Click(object sender, RoutedEventArgs e)
        {
            AB_CalculationVirtualEntity rowEntity = (sender as Button).DataContext as AB_CalculationVirtualEntity;
            this.VirtualField.VirtualCalculationFields.Remove(rowEntity);
        }

        /// <summary>
        /// Only a type that differs from the working field's current type resets the field. Setting
        /// the combo to the field's own type, as _SetVirtualFieldFromComboBox does, leaves loaded
        /// data untouched.
        /// </summary>
        private void FieldTypeCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (FieldTypeCB.SelectedItem != null)
            {
                AB_VirtualFieldTypes vft = (AB_VirtualFieldTypes)FieldTypeCB.SelectedItem;
                if (VirtualField != null && vft != VirtualField.VirtualFieldType)
                {
                    VirtualField.VirtualFieldType = vft;
                    _SetDefaults();
                }                
            }
        }

        /// <summary>
        /// Clears the type-specific properties, then seeds them for the new type. Calculation gets
        /// two empty rows and Type "DECIMAL", and Concatenation gets two empty rows and a space
        /// separator. Substring gets start and end of 0, which fail validation until end exceeds
        /// start.
        /// </summary>
        private void _SetDefaults()
        {
            if (VirtualField == null)
            {
                return;
            }
            _ClearVirtualProperties();

            switch (VirtualField.VirtualFieldType)
            {
                case AB_VirtualFieldTypes.Calculation:
                    VirtualField.VirtualCalculationFields = new ObservableCollection<AB_CalculationVirtualEntity>();
                    VirtualField.Type = "DECIMAL";
                    VirtualField.VirtualCalculationFields.Add(new AB_CalculationVirtualEntity());
                    VirtualField.VirtualCalculationFields.Add(new AB_CalculationVirtualEntity());
                    break;
                case AB_VirtualFieldTypes.Concatenation:
                    VirtualField.VirtualCalculationFields = new ObservableCollection<AB_CalculationVirtualEntity>();
                    VirtualField.VirtualConcatenationSeperator = " ";
                    VirtualField.VirtualCalculationFields.Add(new AB_CalculationVirtualEntity());
                    VirtualField.VirtualCalculationFields.Add(new AB_CalculationVirtualEntity());
                    break;
                case AB_VirtualFieldTypes.Substring:
                    VirtualField.SubstringStartPosition = 0;
                    VirtualField.SubstringEndPosition = 0;
                    break;
                default:
                    break;

            }

        }

        /// <summary>
        /// Sets every type-specific property to null, so data from the previous type does not carry
        /// over to the new one.
        /// </summary>
        private void _ClearVirtualProperties()
        {
            if (VirtualField == null)
            {
                return;
            }
            VirtualField.VirtualCalculationFields = null;
            VirtualField.SubstringEndPosition = null;
            VirtualField.SubstringStartPosition = null;
            VirtualField.SubstringProperty = null;
            VirtualField.VirtualConcatenationSeperator = null;
        }

        /// <summary>
        /// In new mode, derives EntityPropertyName from ColumnDescription via
        /// am_RemoveIllegalCharacters, or sets it to null when the description is empty. In edit
        /// mode the existing property name is kept.
        /// </summary>
        private void Field_Description_ae_ValueChanged(object sender, EventArgs e)
        {
            if (VirtualField == null || this.ManageVirtualRB.IsChecked == true)
            {
                return;
            }
            VirtualField.EntityPropertyName = !String.IsNullOrEmpty(VirtualField.ColumnDescription) ? AB_GenerationWizardShared.am_RemoveIllegalCharacters(VirtualField.ColumnDescription) : null;
        }

        /// <summary>
        /// Each check builds a fresh column, so switching back to new mode discards earlier unsaved
        /// input.
        /// </summary>
        private void NewVirtualRB_Checked(object sender, RoutedEventArgs e)
        {
            if (NewVirtualRB.IsChecked == true)
            {
                var column = new AB_GenerationViewColumnEntity()
                {
                    IsVirtual = true,
                    VirtualFieldType = default(AB_VirtualFieldTypes),
                    Type = "varchar",
                    UseDefaultColumnWidth = true,
                    UseDefaultDescription = true,
                    UseDefaultDisplayPosition = true,
                    UseDefaultSort = true,
                    UseDefaultVisibleState = true,
                    UseDefaultWidthType = true,
                    IsRequiredField = false,
                    ap_RecordMode = AB_RecordMode.AddNew                   
                };

                VirtualField = column;
                // Syncs the type combo to the new column's type. Because that equals the column's
                // own type, FieldTypeCB_SelectionChanged does not apply defaults.
                FieldTypeCB.SelectedItem = VirtualField.VirtualFieldType;
            }
        }
        /// <summary>
        /// Edit mode loads the working copy of the selected existing column, or clears VirtualField
        /// when nothing is selected.
        /// </summary>
        private void ManageVirtualRB_Checked(object sender, RoutedEventArgs e)
        {
            if (ManageVirtualRB.IsChecked == true)
            {
                if (this.ExistingVirtualCB.SelectedItem == null)
                {
                    VirtualField = null;
                }
                else
                {
                    _SetVirtualFieldFromComboBox();
                }
            }
        }

        /// <summary>
        /// Callers reach this only with a selection, since a null key would make the dictionary
        /// lookup throw. It reuses the column's existing working copy, or deep-copies the column
        /// and records the pair on first selection.
        /// </summary>
        private void _SetVirtualFieldFromComboBox()
        {
            AB_GenerationViewColumnEntity selectedVirtual = ExistingVirtualCB.SelectedItem as AB_GenerationViewColumnEntity;
            AB_GenerationViewColumnEntity modifiedVirtual = null;
            if (this.ModifiedVirtualFields.ContainsKey(selectedVirtual))
            {
                modifiedVirtual = this.ModifiedVirtualFields[selectedVirtual];
            }
            else
            {
                modifiedVirtual = selectedVirtual.am_CreateDeepCopy<AB_GenerationViewColumnEntity>();
                this.ModifiedVirtualFields.Add(selectedVirtual, modifiedVirtual);
            }
            VirtualField = modifiedVirtual;
            FieldTypeCB.SelectedItem = VirtualField.VirtualFieldType;
            // A separator other than the two defaults is shown as custom text. For example, " | "
            // goes into SeparatorText, while ", " does not.
            if (!String.IsNullOrEmpty(VirtualField.VirtualConcatenationSeperator) && !this.DefaultSeparators.ContainsKey(VirtualField.VirtualConcatenationSeperator))
            {
                this.SeparatorText = VirtualField.VirtualConcatenationSeperator;
            }
        }

        /// <summary>
        /// Selecting nothing clears the working field; selecting a column loads its working copy.
        /// </summary>
        private void ExistingVirtualCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ExistingVirtualCB.SelectedItem == null)
            {
                VirtualField = null;
            }
            else
            {
                this._SetVirtualFieldFromComboBox();
            }
        }

        /// <summary>
        /// Does nothing; the custom separator is applied from SeparatorText in SaveBtn_Click.
        /// </summary>
        private void SeparatorCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Likewise does nothing; typed separator text reaches the field only through SeparatorText
        /// on save.
        /// </summary>
        private void SeparatorCB_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
        #endregion
    }
}

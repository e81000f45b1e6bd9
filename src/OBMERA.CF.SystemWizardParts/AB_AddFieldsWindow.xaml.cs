/*
 * Dialog for choosing columns from tables related to a primary generation module and adding them
 * to it as joined columns. On load it collects the module's usable relationships, marks which
 * candidate fields can be joined, and pre-checks the fields already joined. If a column was passed
 * in, it also selects that column's relationship. Choosing a relationship in the combo box fills
 * the grid with the other side's eligible fields, and the check and prefix buttons edit those
 * field objects in place. The add button passes each relationship's checked fields to the shared
 * wizard object and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.WizardShared;

namespace OBMERA.CF.SystemWizardParts
{
    /// <summary>
    /// Interaction logic for AB_AddFieldsWindow.xaml
    /// </summary>
    public partial class AB_AddFieldsWindow : Window
    {
        /// <summary>
        /// Dependency properties back the bound state, so the constructor's DataContext = this lets
        /// the XAML bind to them directly.
        /// </summary>
        public static readonly DependencyProperty PrimaryModuleEntityProperty = DependencyProperty.Register("PrimaryModuleEntity", typeof(AB_GenerationModuleEntity), typeof(AB_AddFieldsWindow), new UIPropertyMetadata(null));
        public static readonly DependencyProperty RelationshipsProperty =
            DependencyProperty.Register("Relationships", typeof(ObservableCollection<AB_GenerationRelationship>), typeof(AB_AddFieldsWindow), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ChildModuleNameProperty =
            DependencyProperty.Register("ChildModuleName", typeof(string), typeof(AB_AddFieldsWindow), new UIPropertyMetadata(null));
        public static readonly DependencyProperty JoinColumnsProperty =
            DependencyProperty.Register("JoinColumns", typeof(ObservableCollection<AB_GenerationViewColumnEntity>), typeof(AB_AddFieldsWindow), new UIPropertyMetadata(null));


        public AB_GenerationModuleEntity PrimaryModuleEntity
        {
            get { return (AB_GenerationModuleEntity)GetValue(PrimaryModuleEntityProperty); }
            set { SetValue(PrimaryModuleEntityProperty, value); }
        }
        public ObservableCollection<AB_GenerationRelationship> Relationships
        {
            get { return (ObservableCollection<AB_GenerationRelationship>)GetValue(RelationshipsProperty); }
            set { SetValue(RelationshipsProperty, value); }
        }
        public string ChildModuleName
        {
            get { return (string)GetValue(ChildModuleNameProperty); }
            set { SetValue(ChildModuleNameProperty, value); }
        }
        public ObservableCollection<AB_GenerationViewColumnEntity> JoinColumns
        {
            get { return (ObservableCollection<AB_GenerationViewColumnEntity>)GetValue(JoinColumnsProperty); }
            set { SetValue(JoinColumnsProperty, value); }
        }
        /// <summary>
        /// Shared wizard helper given by the caller; the add button uses it to write the chosen
        /// joined columns into the primary module.
        /// </summary>
        public AB_GenerationWizardShared _sharedObject { get; set; }


        /// <summary>
        /// Optional column given through the second constructor; when it is not null, Loaded
        /// selects the relationship whose joined table matches its JoinedFileName.
        /// </summary>
        AB_GenerationViewColumnEntity _ColumnToLoad;
        public AB_GenerationViewColumnEntity ColumnToLoad
        {
            get { return _ColumnToLoad; }
            set { _ColumnToLoad = value; }
        }
        /// <summary>
        /// 创建AddJoinFields的窗口
        /// </summary>
        /// <param name="moduleEntity">主表实体</param>
        public AB_AddFieldsWindow(AB_GenerationModuleEntity moduleEntity, AB_GenerationWizardShared sharedObject)
        {
            // InitializeComponent must run first so the named controls and resources exist before
            // the handlers touch them; all real setup waits for Loaded.
            InitializeComponent();
            _sharedObject = sharedObject;
            PrimaryModuleEntity = moduleEntity;
            this.DataContext = this;
            this.Loaded += AB_AddFieldsWindow_Loaded;
        }
        /// <summary>
        /// 创建AddJoinFields的窗口,创建加载相关So或OBV信息
        /// </summary>
        /// <param name="moduleEntity">主表实体</param>
        /// <param name="field">相关So或OBV信息</param>
        public AB_AddFieldsWindow(AB_GenerationModuleEntity moduleEntity, AB_GenerationWizardShared sharedObject, AB_GenerationViewColumnEntity field)
            : this(moduleEntity, sharedObject)
        {
            // Only stored here; it takes effect in Loaded, after the relationships have been
            // loaded.
            ColumnToLoad = field;
        }

        /// <summary>
        /// Sets up the dialog in order: hands the primary module to the template selector resource,
        /// loads the usable relationships, prepares every relationship's candidate fields, then
        /// optionally preselects a relationship.
        /// </summary>
        void AB_AddFieldsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //设置主表实体
            (this.FindResource("RelationshipTypeTemplateSelector") as RelationshipTypeTemplateSelector).PrimaryModuleEntity = PrimaryModuleEntity;

            //获取关系信息
            Relationships = _LoadRelationships(PrimaryModuleEntity);

            // Keeps the eligible fields and table name of the side opposite the primary table; if
            // a relationship matches neither side, the values from the previous iteration stay in
            // place.
            ObservableCollection<AB_GenerationViewColumnEntity> possibleFields = new ObservableCollection<AB_GenerationViewColumnEntity>();//关联关系可能的列集合
            string joinFileName = "";//连接的表
            foreach (var item in RelationshipCB.ItemsSource as ObservableCollection<AB_GenerationRelationship>)
            {
                // The primary table may be either end of a relationship, so the candidates always
                // come from the other end. For example, if the primary is the parent, the child's
                // eligible fields are used and the child table is the join target.
                if (item.ParentTableName == PrimaryModuleEntity.TableName)
                {
                    possibleFields = item.EligibleChildFields;
                    joinFileName = item.ChildTableName;
                }
                else if (item.ChildTableName == PrimaryModuleEntity.TableName)
                {
                    possibleFields = item.EligibleParentFields;
                    joinFileName = item.ParentTableName;
                }

                foreach (AB_GenerationViewColumnEntity possibleField in possibleFields)
                {
                    // Every candidate starts unchecked and selectable; the existing module columns
                    // re-check some of them below.
                    possibleField.AddAsJoinField = false;
                    possibleField.PossibleJoinField = true;

                    //覆盖的字段，不改变
                    if (possibleField.IsVirtual || (possibleField.IsJoinedField && possibleField.JoinedFileName != joinFileName))
                    {
                        possibleField.PossibleJoinField = false;
                    }
                }

                //其他选过的字段
                foreach (AB_GenerationViewColumnEntity existedField in PrimaryModuleEntity.AllColumns)
                {
                    // Existing joined columns store their ViewField as "table.field". For join
                    // table Orders and candidate field Total, the match is the existing column
                    // "Orders.Total". When it matches, the candidate is re-checked and takes over
                    // the existing property name and description.
                    if (existedField.IsJoinedField && existedField.JoinedFileName == joinFileName)
                    {
                        var relationshipField = possibleFields.FirstOrDefault(x => string.Format("{0}.{1}", joinFileName, x.ViewField) == existedField.ViewField);
                        if (relationshipField != null)
                        {
                            relationshipField.AddAsJoinField = true;
                            relationshipField.JoinEntityPropertyName = existedField.EntityPropertyName;
                            relationshipField.JoinFieldDescription = existedField.ColumnDescription;
                        }
                    }
                }
            }
            // Setting SelectedItem raises SelectionChanged, which fills the grid with that
            // relationship's fields.
            if (ColumnToLoad != null)
            {
                AB_GenerationRelationship rs = null;
                foreach (AB_GenerationRelationship item in Relationships)
                {
                    // The match depends on the type. ManyToOne compares with the child table,
                    // OneToMany with the parent table, and ManyToMany with either end. The first
                    // matching relationship wins because of the break.
                    if (item.RelationshipType == RelationshipType.ManyToOne)
                    {
                        if (ColumnToLoad.JoinedFileName == item.ChildTableName)
                        {
                            rs = item;
                            break;
                        }
                    }
                    else if (item.RelationshipType == RelationshipType.OneToMany)
                    {
                        if (ColumnToLoad.JoinedFileName == item.ParentTableName)
                        {
                            rs = item;
                            break;
                        }
                    }
                    else if (item.RelationshipType == RelationshipType.ManyToMany)
                    {
                        if (ColumnToLoad.JoinedFileName == item.ParentTableName || ColumnToLoad.JoinedFileName == item.ChildTableName)
                        {
                            rs = item;
                            break;
                        }
                    }
                }
                if (null != rs)
                {
                    RelationshipCB.SelectedItem = rs;
                }
            }
        }
        //获取主表实体可以使用的关系
        ObservableCollection<AB_GenerationRelationship> _LoadRelationships(AB_GenerationModuleEntity moduleEntity)
        {
            // Keeps OneToMany relationships where the primary table is the child, ManyToOne where
            // it is the parent, and every ManyToMany. A null relationship list gives an empty
            // collection.
            ObservableCollection<AB_GenerationRelationship> relationships = new ObservableCollection<AB_GenerationRelationship>();
            if (moduleEntity.GenerationRelationships != null)
            {
                foreach (AB_GenerationRelationship item in moduleEntity.GenerationRelationships)
                {
                    if (item.RelationshipType == RelationshipType.OneToMany && item.ChildTableName == moduleEntity.TableName)
                    { relationships.Add(item); }
                    else if (item.RelationshipType == RelationshipType.ManyToOne && item.ParentTableName == moduleEntity.TableName)
                    { relationships.Add(item); }
                    else if (item.RelationshipType == RelationshipType.ManyToMany)
                    { relationships.Add(item); }
                }
            }
            return relationships;
        }

        /// <summary>
        /// For each relationship in the combo box, takes the checked fields from the side opposite
        /// the primary table and adds them under that side's table name. The call is made for every
        /// relationship with a matching side, even when none of its fields are checked, and the
        /// window then closes without setting DialogResult.
        /// </summary>
        void AddFieldBtn_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in RelationshipCB.ItemsSource as ObservableCollection<AB_GenerationRelationship>)
            {
                if (item.ParentTableName == PrimaryModuleEntity.TableName)
                {
                    List<AB_GenerationViewColumnEntity> selectedFieldEntitys = item.EligibleChildFields.Where(x => x.AddAsJoinField == true).ToList();
                    string joinFileName = item.ChildTableName;
                    _sharedObject.am_AddJoinedColumnsToModule(PrimaryModuleEntity, joinFileName, selectedFieldEntitys, item);
                }
                else if (item.ChildTableName == PrimaryModuleEntity.TableName)
                {
                    List<AB_GenerationViewColumnEntity> selectedFieldEntitys = item.EligibleParentFields.Where(x => x.AddAsJoinField == true).ToList();
                    string joinFileName = item.ParentTableName;
                    _sharedObject.am_AddJoinedColumnsToModule(PrimaryModuleEntity, joinFileName, selectedFieldEntitys, item);
                }
            }
            this.Close();
        }
        //获取选择的子表的名字
        private string _GetChildModuleName()
        { 
            // Returns the table name of the side opposite the primary table, or null when neither
            // side matches. The selected item must not be null, because its properties are read
            // without a check.
            string str = null;
            AB_GenerationRelationship rs = RelationshipCB.SelectedItem as AB_GenerationRelationship;
            if (rs.ParentTableName == PrimaryModuleEntity.TableName)
            {
                str = rs.ChildTableName;
            }
            else if (rs.ChildTableName == PrimaryModuleEntity.TableName)
            {
                str = rs.ParentTableName;
            }
            return str;
        }

        void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            // For a window shown with ShowDialog, setting DialogResult also closes it, and nothing
            // is added to the module.
            DialogResult = false;
        }

        void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The Items count guard skips an empty grid. Only fields marked PossibleJoinField are
            // checked, so blocked fields stay unchecked.
            if (dgOBDVFields != null &&
                dgOBDVFields.Items != null &&
                dgOBDVFields.Items.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.ItemsSource as ObservableCollection<AB_GenerationViewColumnEntity>)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = true;
                    }
                }
            }
        }

        void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Mirror of CheckBox_Checked: it clears the flag on every selectable field in the grid
            // and leaves blocked fields untouched.
            if (dgOBDVFields != null &&
                dgOBDVFields.Items != null &&
                dgOBDVFields.Items.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.ItemsSource as ObservableCollection<AB_GenerationViewColumnEntity>)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the eligible fields of the side opposite the primary table. ChildModuleName
        /// becomes that side's module name and is used as the prefix by the prefix buttons.
        /// </summary>
        void RelationshipCB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = sender as ComboBox;
            var item = combo.SelectedItem as AB_GenerationRelationship;
            string joinFileName = null;
            if (item.ParentTableName == PrimaryModuleEntity.TableName)
            {

                JoinColumns = item.EligibleChildFields;
                joinFileName = item.ChildTableName;
                ChildModuleName = item.ChildModuleName;
            }
            else if (item.ChildTableName == PrimaryModuleEntity.TableName)
            {
                JoinColumns = item.EligibleParentFields;
                joinFileName = item.ParentTableName;
                ChildModuleName = item.ParentModuleName;
            }

            // If the selected relationship has no side on the primary table, or has no fields, the
            // grid keeps its previous source.
            if (JoinColumns == null || string.IsNullOrEmpty(joinFileName)) return;

            dgOBDVFields.ItemsSource = JoinColumns;
        }


        /// <summary>
        /// Works only on rows highlighted in the grid, not on the whole list, and still leaves
        /// non-selectable fields unchanged.
        /// </summary>
        void CheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = true;
                    }
                }
            }
        }
        void UncheckSelectedBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = false;
                    }
                }
            }
        }
        /// <summary>
        /// Acts on every field of the current relationship through JoinColumns; it does nothing
        /// until a relationship has been chosen.
        /// </summary>
        void CheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = true;
                    }
                }
            }
        }
        void UncheckAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    if (item.PossibleJoinField)
                    {
                        item.AddAsJoinField = false;
                    }
                }
            }
        }

        /// <summary>
        /// Puts ChildModuleName in front of each highlighted row's property name and passes the
        /// result through am_RemoveIllegalCharacters. Repeated clicks stack the prefix.
        /// </summary>
        void AddPrefixPropertyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    item.JoinEntityPropertyName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName + item.JoinEntityPropertyName);
                }
            }
        }
        void AddPrefixDescriptionBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    // The description prefix is separated by one space. For module Customer, the
                    // description Name becomes "Customer Name".
                    item.JoinFieldDescription = ChildModuleName + " " + item.JoinFieldDescription;
                }
            }
        }
        void RemovePrefixPropertyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    // Removal compares against the same cleaned prefix that the add step produced
                    // and cuts off exactly that many characters. Each click removes one prefix.
                    string prefix = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName);
                    if (item.JoinEntityPropertyName.StartsWith(prefix))
                    {
                        item.JoinEntityPropertyName = item.JoinEntityPropertyName.Substring(prefix.Length);
                    }
                }
            }
        }
        void RemovePrefixDescriptionBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    // Only a leading "module name plus space" is removed. For "Customer Name" with
                    // module Customer, Length + 1 = 9 characters are dropped, which leaves "Name".
                    if (item.JoinFieldDescription.StartsWith(ChildModuleName + " "))
                    {
                        item.JoinFieldDescription = item.JoinFieldDescription.Substring(ChildModuleName.Length + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Same as the single-row property prefix, but applied to every field of the current
        /// relationship, including non-selectable ones.
        /// </summary>
        void AddPrefixAllPropertyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    item.JoinEntityPropertyName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName + item.JoinEntityPropertyName);
                }
            }
        }
        void AddPrefixAllDescriptionBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    item.JoinFieldDescription = ChildModuleName + " " + item.JoinFieldDescription;
                }
            }
        }
        /// <summary>
        /// The cleaned prefix is computed once, outside the loop, because ChildModuleName does not
        /// change while it runs.
        /// </summary>
        void RemovePrefixAllPropertyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                string prefix = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName);
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    if (item.JoinEntityPropertyName.StartsWith(prefix))
                    {
                        item.JoinEntityPropertyName = item.JoinEntityPropertyName.Substring(prefix.Length);
                    }
                }
            }
        }
        /// <summary>
        /// Removes a leading "module name plus space" from every field's description in the current
        /// relationship, and leaves descriptions without it unchanged.
        /// </summary>
        void RemovePrefixAllDescriptionBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    if (item.JoinFieldDescription.StartsWith(ChildModuleName + " "))
                    {
                        item.JoinFieldDescription = item.JoinFieldDescription.Substring(ChildModuleName.Length + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the prefix to both the property name and the description of highlighted rows in one
        /// step, following the same rules as the separate buttons.
        /// </summary>
        void AddPrefixBothBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    item.JoinEntityPropertyName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName + item.JoinEntityPropertyName);
                    item.JoinFieldDescription = ChildModuleName + " " + item.JoinFieldDescription;
                }
            }
        }
        void RemovePrefixBothBtn_Click(object sender, RoutedEventArgs e)
        {
            if (dgOBDVFields.SelectedItems.Count > 0)
            {
                // Property and description are checked separately, so a row can lose one prefix
                // even if it lacks the other.
                string prefix = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName);
                foreach (AB_GenerationViewColumnEntity item in dgOBDVFields.SelectedItems)
                {
                    if (item.JoinEntityPropertyName.StartsWith(prefix))
                    {
                        item.JoinEntityPropertyName = item.JoinEntityPropertyName.Substring(prefix.Length);
                    }
                    if (item.JoinFieldDescription.StartsWith(ChildModuleName + " "))
                    {
                        item.JoinFieldDescription = item.JoinFieldDescription.Substring(ChildModuleName.Length + 1);
                    }
                }
            }
        }
        /// <summary>
        /// Adds both prefixes to every field of the current relationship.
        /// </summary>
        void AddPrefixAllBothBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    item.JoinEntityPropertyName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName + item.JoinEntityPropertyName);
                    item.JoinFieldDescription = ChildModuleName + " " + item.JoinFieldDescription;
                }
            }
        }
        /// <summary>
        /// Removes both prefixes from every field of the current relationship where present,
        /// checking each one separately.
        /// </summary>
        void RemovePrefixAllBtn_Click(object sender, RoutedEventArgs e)
        {
            if (JoinColumns != null)
            {
                string prefix = AB_GenerationWizardShared.am_RemoveIllegalCharacters(ChildModuleName);
                foreach (AB_GenerationViewColumnEntity item in JoinColumns)
                {
                    if (item.JoinEntityPropertyName.StartsWith(prefix))
                    {
                        item.JoinEntityPropertyName = item.JoinEntityPropertyName.Substring(prefix.Length);
                    }
                    if (item.JoinFieldDescription.StartsWith(ChildModuleName + " "))
                    {
                        item.JoinFieldDescription = item.JoinFieldDescription.Substring(ChildModuleName.Length + 1);
                    }
                }
            }
        }
    }
}

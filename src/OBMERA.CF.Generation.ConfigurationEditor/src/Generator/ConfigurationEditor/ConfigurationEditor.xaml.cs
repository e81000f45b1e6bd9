/*
 * Edits a generation-standards object and writes it back as XML. In Standards mode Window_Loaded
 * reads the file at _configPath, fills the object through am_LoadValues and binds it. In System
 * mode the caller passes the object and a company-level object, and the window shows the
 * connection section and a Cancel button instead. _ProcessData maps stored strings onto combo
 * items, and checkbox handlers chain so that clearing Generate NORSAVAN clears DAL for SQL, which
 * resets the default DAL box. Saving rebuilds the XML from writable properties by reflection, and
 * the caller reads SavedPath and UseConfigRightAway after closing.
 */
using OBMERA.CF.Generator.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace OBMERA.CF.Generator.ConfigurationEditor
{
    public partial class AB_ConfigurationEditor : Window
    {
        #region Local Variables

        /// <summary>
        /// Chosen at construction; Window_Loaded and _SaveGenerationStandards both branch on it.
        /// </summary>
        private EditMode _editMode;

        /// <summary>
        /// In Standards mode this is the file loaded on open; in System mode it comes from the
        /// passed object's ConfigurationXMLPath. Save writes back here, and its ending is checked
        /// against DefaultStandardsConfiguration.xml first.
        /// </summary>
        private string _configPath;

        /// <summary>
        /// Filled only in Standards mode, by Window_Loaded.
        /// </summary>
        private XDocument _config;

        /// <summary>
        /// Set only by the System-mode constructor, to a separate instance holding the Boolean and
        /// String values the edited object had at that moment.
        /// </summary>
        private AB_GenerationStandards _OriginalGenerationStandards;

        /// <summary>
        /// The object edited and set as DataContext; the System-mode constructor replaces this
        /// default instance with the caller's object.
        /// </summary>
        private AB_GenerationStandards _GenerationStandards = new AB_GenerationStandards();

        /// <summary>
        /// Property names whose saved value _SaveGenerationStandards first refreshes from the
        /// matching combo box; a name with no case in that switch, such as SQLServerType, is
        /// written from the object as it stands.
        /// </summary>
        private string[] _dropdowns = { "ToolsVersion", "TemplateType", "DefaultDALType", "GeneratedFromDALTAVO",
            "AcceleratorDALType", "DaltavoConnectionType", "SQLServerType", "DaltavoDatabaseType" };

        private readonly List<string> _Dropdowns = new List<string>() { "TemplateType", "DefaultDALType", "GeneratedFromDALTAVO",
            "AcceleratorDALType", "DaltavoConnectionType", "SQLServerType", "DaltavoDatabaseType" };

        /// <summary>
        /// Company-level values, used only in System mode: empty string properties of the edited
        /// object are filled from here instead of being written.
        /// </summary>
        private AB_GenerationStandards _CompanyGenerationStandards;

        /// <summary>
        /// Read by the caller after the window closes; Window_Closed sets it from a checkbox that
        /// System mode hides.
        /// </summary>
        public bool UseConfigRightAway { get; set; }

        /// <summary>
        /// Path of the last successful write; stays null if the window closes without saving.
        /// </summary>
        public string SavedPath { get; set; }

        #endregion Local Variables

        #region Constructors

        /// <summary>
        /// Standards-mode entry point: the file is loaded only in Window_Loaded, so a bad path
        /// surfaces when the window opens, not here.
        /// </summary>
        public AB_ConfigurationEditor(string configPath, EditMode editMode)
        {
            this.InitializeComponent();

            this._configPath = configPath;
            this._editMode = editMode;
        }

        /// <summary>
        /// System-mode entry point; the copy must be taken after entityToEdit is stored, because
        /// _CreateCopyOfGenerationStandards reads _GenerationStandards.
        /// </summary>
        public AB_ConfigurationEditor(EditMode editMode, AB_GenerationStandards entityToEdit, AB_GenerationStandards companyStds)
        {
            this.InitializeComponent();

            this._editMode = editMode;
            this._GenerationStandards = entityToEdit;
            this._configPath = this._GenerationStandards.ConfigurationXMLPath;
            this._CreateCopyOfGenerationStandards();
            this._CompanyGenerationStandards = companyStds;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Builds _OriginalGenerationStandards by matching writable properties by name on both
        /// objects through reflection. Only properties typed Boolean or String are copied; other
        /// types keep the new instance's values, and Convert.ToBoolean turns a null value into
        /// false.
        /// </summary>
        private void _CreateCopyOfGenerationStandards()
        {
            this._OriginalGenerationStandards = new AB_GenerationStandards();

            foreach (PropertyInfo originalProperty in this._OriginalGenerationStandards.GetType().GetProperties())
            {
                if (originalProperty.CanWrite)
                {
                    foreach (PropertyInfo property in this._GenerationStandards.GetType().GetProperties())
                    {
                        if (property.Name == originalProperty.Name && property.CanWrite)
                        {
                            switch (property.PropertyType.Name)
                            {
                                case "Boolean":
                                    originalProperty.SetValue(this._OriginalGenerationStandards,
                                        Convert.ToBoolean(property.GetValue(this._GenerationStandards, null)),
                                        null);
                                    break;

                                case "String":
                                    originalProperty.SetValue(this._OriginalGenerationStandards, property.GetValue(this._GenerationStandards, null),
                                        null);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any exception while loading in Standards mode hides the window, reports it and closes
        /// it, returning before binding, _ProcessData or the checkbox handlers are set up. System
        /// mode loads nothing and uses the object given to the constructor.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._editMode == EditMode.Standards)
            {
                this.Title = "Default Standards Configuration Editor";

                try
                {
                    this._config = XDocument.Load(this._configPath);
                }
                catch (Exception)
                {
                    // Hidden first so the empty editor is not shown behind the message box.
                    this.Visibility = Visibility.Hidden;
                    MessageBox.Show("File not found, check your path", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.Close();
                    return;
                }

                // Fills the object from _config before it is bound and before _ProcessData reads
                // its values.
                this._LoadGenerationStandards();

                this.DataContext = this._GenerationStandards;
            }
            else
            {
                if (this._editMode == EditMode.System)
                {
                    this.ExpanderDALTAVOInformation.Visibility = Visibility.Visible;
                    this.Title = "System Standards Configuration Editor";
                    this.bSaveAs.Visibility = Visibility.Collapsed;
                    this.bCancel.Visibility = Visibility.Visible;
                    this.cbUseSavedRightAway.Visibility = Visibility.Collapsed;
                    this.DataContext = this._GenerationStandards;
                    // Attached only in System mode, so connection-type changes toggle the
                    // connection fields only there; the selection _ProcessData makes just below
                    // already fires it once.
                    this.ddDaltavoConnectionType.SelectionChanged += this.dd_SelectionChanged;
                }
            }
            // Runs in both modes to select the combo items matching the object's string values; a
            // value with no matching case leaves that box as it was.
            this._ProcessData();

            this.CheckBoxDALForSQL.Checked += this.CheckBoxDALForSQL_Checked;
            this.CheckBoxDALForSQL.Unchecked += this.CheckBoxDALForSQL_Unchecked;

            this.CheckBoxGenerateNORSAVAN.Checked += this.CheckBoxGenerateNORSAVAN_Checked;
            this.CheckBoxGenerateNORSAVAN.Unchecked += this.CheckBoxGenerateNORSAVAN_Unchecked;
        }

        private void CheckBoxGenerateNORSAVAN_Unchecked(object sender, RoutedEventArgs e)
        {
            this._EnableOrDisableGenerateDALCheckBoxes();
        }

        private void CheckBoxGenerateNORSAVAN_Checked(object sender, RoutedEventArgs e)
        {
            this._EnableOrDisableGenerateDALCheckBoxes();
        }

        /// <summary>
        /// Keeps DAL for SQL dependent on Generate NORSAVAN: when NORSAVAN is cleared, the DAL checkbox is
        /// unchecked first, which fires its Unchecked handler and resets the default DAL box, and
        /// only then disabled.
        /// </summary>
        private void _EnableOrDisableGenerateDALCheckBoxes()
        {
            if (this.CheckBoxGenerateNORSAVAN.IsChecked == true)
            {
                this.CheckBoxDALForSQL.IsEnabled = true;
            }
            else
            {
                this.CheckBoxDALForSQL.IsChecked = false;
                this.CheckBoxDALForSQL.IsEnabled = false;
            }
        }

        private void CheckBoxDALForSQL_Unchecked(object sender, RoutedEventArgs e)
        {
            this._CheckDALDropDown();
        }

        private void CheckBoxDALForSQL_Checked(object sender, RoutedEventArgs e)
        {
            this._CheckDALDropDown();
        }

        /// <summary>
        /// Ties the default DAL box to DAL for SQL: checked enables it and selects index 1, the SQL
        /// item; unchecked disables it and selects index 0, the first item. A null IsChecked
        /// disables the box but changes neither selection. Each SelectedIndex change fires
        /// dd_SelectionChanged, which copies the item text into DefaultDALType.
        /// </summary>
        private void _CheckDALDropDown()
        {
            if (this.CheckBoxDALForSQL.IsChecked == true)
            {
                this.ddDefaultDalType.IsEnabled = true;
            }
            else
            {
                this.ddDefaultDalType.IsEnabled = false;
            }

            if (this.CheckBoxDALForSQL.IsChecked == false)
            {
                this.ddDefaultDalType.SelectedIndex = 0;
            }
            else
            {
                this.ddDefaultDalType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Parsing of _config is left to am_LoadValues on the edited object, so _config must
        /// already be loaded.
        /// </summary>
        private void _LoadGenerationStandards()
        {
            this._GenerationStandards.am_LoadValues(this._config);
        }

        private void _ProcessData()
        {
            switch (this._GenerationStandards.ToolsVersion)
            {
                case "11.0":
                    this.cbi11.IsSelected = true;
                    break;

                case "12.0":
                    this.cbi12.IsSelected = true;
                    break;

                case "14.0":
                    this.cbi14.IsSelected = true;
                    break;
            }

            switch (this._GenerationStandards.TemplateType)
            {
                case "CSharp":
                    this.cbiCSharp.IsSelected = true;
                    break;

                // There is no item for this value, so the template box keeps whatever it had
                // selected.
                case "VisualBasic":
                    break;
            }

            // Picks the first origin item, or the wizard item when the stored value is true, so
            // saving without a change keeps GeneratedFromDALTAVO as it was.
            this.cbifromDOTNET.IsSelected = true;
            if (this._GenerationStandards.GeneratedFromDALTAVO)
            {
                this.ddGeneratedFromDaltavo.SelectedIndex = 1;
            }

            // No case for the first item's text, so that stored value keeps whatever selection the
            // box already has.
            switch (this._GenerationStandards.DefaultDALType)
            {
                case "SQL":
                    this.cbidSQL.IsSelected = true;
                    break;

                case "WAM":
                    this.cbidWAM.IsSelected = true;
                    break;
            }

            switch (this._GenerationStandards.AcceleratorDALType)
            {
                case "SQL":
                    this.cbiaSQL.IsSelected = true;
                    break;
            }

            switch (this._GenerationStandards.DaltavoConnectionType)
            {
                case "Local":
                    this.cbiLocal.IsSelected = true;
                    break;

                case "ISeries":
                    this.cbiISeries.IsSelected = true;
                    break;
            }

            switch (this._GenerationStandards.DaltavoDatabaseType)
            {
                case "SQLANYWHERE":
                    this.cbiSQLAnywhere.IsSelected = true;
                    break;

                case "MSSQLS":
                    this.cbiMSSQL.IsSelected = true;
                    break;
            }
        }

        /// <summary>
        /// Save and Save As share this handler and are told apart by sender. Save refuses when the
        /// current path ends with DefaultStandardsConfiguration.xml, and Save As refuses a chosen
        /// name with that ending. A cancelled dialog or a refusal returns with the window still
        /// open; it closes only after a write returns.
        /// </summary>
        private void bSave_Click(object sender, RoutedEventArgs e)
        {
            if (this._configPath.EndsWith("DefaultStandardsConfiguration.xml") && sender == this.bSave)
            {
                MessageBox.Show("Accelerator default configuration can not be erased, to save a configuration save it as a different file name",
                    "Warning",
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);

                return;
            }
            else
            {
                if (sender == this.bSaveAs)
                {
                    // AddExtension lets the dialog append an extension when the typed name has
                    // none.
                    System.Windows.Forms.SaveFileDialog sf = new System.Windows.Forms.SaveFileDialog()
                    {
                        Filter = "XML Files (*.xml)|*.xml|All files (*.*)|*.*",
                        AddExtension = true
                    };

                    if (sf.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }

                    if (sf.FileName.EndsWith("DefaultStandardsConfiguration.xml"))
                    {
                        MessageBox.Show("Accelerator default configuration can not be erased, to save a configuration save it as a different file name",
                            "Warning", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                        return;
                    }

                    this._SaveGenerationStandards(sf.FileName);

                    // Set only after the write returns, so a save that throws leaves SavedPath
                    // unchanged.
                    this.SavedPath = sf.FileName;
                }
                else
                {
                    this._SaveGenerationStandards(this._configPath);
                    this.SavedPath = this._configPath;
                }
            }
            this.Close();
        }

        /// <summary>
        /// Creates a new document with a GenerationStandards root and one child per writable
        /// property except ConfigurationXMLPath, each named after its property, then overwrites
        /// pathToSave; nothing from the existing file is kept.
        /// </summary>
        private void _SaveGenerationStandards(string pathToSave)
        {
            XDocument xDocument = new XDocument();

            XElement Settings = new XElement("GenerationStandards");
            xDocument.Add(Settings);

            foreach (PropertyInfo property in this._GenerationStandards.GetType().GetProperties())
            {
                {
                    if (property.CanWrite == true)
                    {
                        if (property.Name != "ConfigurationXMLPath")
                        {
                            // Every property passes in Standards mode; in System mode the edited
                            // value is compared with the company object's value for the same
                            // property, except a dropdown-backed one, whose box is only read below.
                            if (this._editMode != EditMode.System || this._dropdowns.Contains(property.Name) || !object.Equals(property.GetValue(this._GenerationStandards, null), property.GetValue(this._CompanyGenerationStandards, null)))
                            {
                                // In System mode a null or empty string is not written: the
                                // company object's value of the same name is copied onto the
                                // edited object instead, so the file has no element for it.
                                if (this._editMode == EditMode.System && property.PropertyType == typeof(string)
                                    && String.IsNullOrEmpty((string)property.GetValue(this._GenerationStandards, null)) == true)
                                {
                                    foreach (PropertyInfo companyProperty in this._CompanyGenerationStandards.GetType().GetProperties())
                                    {
                                        if (companyProperty.Name == property.Name)
                                        {
                                            property.SetValue(this._GenerationStandards, companyProperty.GetValue(this._CompanyGenerationStandards, null), null);
                                        }
                                    }
                                }
                                else
                                {
                                    // Dropdown-backed values are refreshed from the current combo
                                    // selection just before writing; a box with nothing selected
                                    // keeps the object's existing value.
                                    if (this._dropdowns.Contains(property.Name))
                                    {
                                        switch (property.Name)
                                        {
                                            case "GeneratedFromDALTAVO":
                                                if (this.ddGeneratedFromDaltavo.SelectedItem != null)
                                                {
                                                    // Stored as a Boolean: true only for the wizard
                                                    // item's text, false for any other selection.
                                                    if (((ComboBoxItem)this.ddGeneratedFromDaltavo.SelectedItem).Content.ToString() == "Accelerator for DALTAVO Wizard")
                                                    {
                                                        property.SetValue(this._GenerationStandards, true, null);
                                                    }
                                                    else
                                                    {
                                                        property.SetValue(this._GenerationStandards, false, null);
                                                    }
                                                }
                                                break;

                                            case "ToolsVersion":
                                                if (this.ddToolsVersion.SelectedItem != null)
                                                {
                                                    // Tools version stores the item's Tag, whereas the
                                                    // other boxes store their Content text.
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddToolsVersion.SelectedItem).Tag.ToString(), null);
                                                }
                                                break;

                                            case "TemplateType":
                                                if (this.ddTemplateType.SelectedItem != null)
                                                {
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddTemplateType.SelectedItem).Content.ToString(), null);
                                                }
                                                break;

                                            case "DefaultDALType":
                                                if (this.ddDefaultDalType.SelectedItem != null)
                                                {
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddDefaultDalType.SelectedItem).Content.ToString(), null);
                                                }
                                                break;

                                            case "AcceleratorDALType":
                                                if (this.ddAcceleratorDALType.SelectedItem != null)
                                                {
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddAcceleratorDALType.SelectedItem).Content.ToString(), null);
                                                }
                                                break;

                                            case "DaltavoConnectionType":
                                                if (this.ddDaltavoConnectionType.SelectedItem != null)
                                                {
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddDaltavoConnectionType.SelectedItem).Content.ToString(), null);
                                                }
                                                break;

                                            case "DaltavoDatabaseType":
                                                if (this.ddDaltavoDatabaseType.SelectedItem != null)
                                                {
                                                    property.SetValue(this._GenerationStandards, ((ComboBoxItem)this.ddDaltavoDatabaseType.SelectedItem).Content.ToString(), null);
                                                }
                                                break;
                                        }
                                    }

                                    // A null value is passed to XElement as null content, which
                                    // produces an empty element.
                                    object toSave = property.GetValue(this._GenerationStandards, null);
                                    string unconvertedValue = (toSave as string);

                                    if (unconvertedValue != null)
                                    {
                                        // Any occurrence of the current profile folder inside a
                                        // string becomes the %USERPROFILE% variable, so
                                        // C:\Users\someone\img.png is saved as
                                        // %USERPROFILE%\img.png. Contains and Replace are
                                        // case-sensitive, so a differently cased path is written
                                        // unchanged.
                                        var Profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

                                        if (unconvertedValue.Contains(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)))
                                        {
                                            toSave = unconvertedValue.Replace(Profile, "%USERPROFILE%");
                                        }
                                    }

                                    Settings.Add(new XElement(property.Name, toSave));
                                }
                            }
                        }
                    }
                }
            }
            // Overwrites any existing file; an exception here propagates to bSave_Click, which
            // then neither sets SavedPath nor closes the window.
            xDocument.Save(pathToSave);
        }

        /// <summary>
        /// Shared by the tools-version, default DAL and connection-type boxes; the first two copy
        /// the selection into the edited object at once, so it holds them even before saving.
        /// </summary>
        private void dd_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender == this.ddToolsVersion)
            {
                if (this.ddToolsVersion.SelectedItem != null)
                {
                    this._GenerationStandards.ToolsVersion = (this.ddToolsVersion.SelectedItem as ComboBoxItem).Tag.ToString();
                }
            }

            if (sender == this.ddDefaultDalType)
            {
                if (this.ddDefaultDalType.SelectedItem != null)
                {
                    this._GenerationStandards.DefaultDALType = (this.ddDefaultDalType.SelectedItem as ComboBoxItem).Content.ToString();
                }
            }

            if (sender == this.ddDaltavoConnectionType)
            {
                // Local enables only the database fields and ISeries only the connection fields;
                // any other item text leaves their enabled state as it was.
                if (((ComboBoxItem)this.ddDaltavoConnectionType.SelectedItem).Content.ToString() == "Local")
                {
                    this.fwlDaltavoConnName.IsEnabled = false;
                    this.fwlDaltavoConnPass.IsEnabled = false;
                    this.fwlDaltavoConnUserName.IsEnabled = false;

                    this.fwlDaltavoDBName.IsEnabled = true;
                    this.fwlDaltavoDBUserName.IsEnabled = true;
                    this.fwlDaltavoDBPassword.IsEnabled = true;
                }
                else
                {
                    if (((ComboBoxItem)this.ddDaltavoConnectionType.SelectedItem).Content.ToString() == "ISeries")
                    {
                        this.fwlDaltavoConnName.IsEnabled = true;
                        this.fwlDaltavoConnPass.IsEnabled = true;
                        this.fwlDaltavoConnUserName.IsEnabled = true;

                        this.fwlDaltavoDBName.IsEnabled = false;
                        this.fwlDaltavoDBUserName.IsEnabled = false;
                        this.fwlDaltavoDBPassword.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every close, including Cancel and a failed load, so UseConfigRightAway reflects
        /// the checkbox even when nothing was saved.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            this.UseConfigRightAway = (bool)this.cbUseSavedRightAway.IsChecked;
        }

        /// <summary>
        /// Closes without writing, but tools-version and DAL choices already copied into
        /// _GenerationStandards by dd_SelectionChanged stay there.
        /// </summary>
        private void bCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion Methods
    }
}

using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.Generator.GenerationDataManipulator
{
    /// <summary>
    /// Edits the drop down key relationships of an Accelerator export file and saves them back into it.
    /// </summary>
    public partial class AB_GenerationDataManipulatorWindow : Window
    {
        private string _AcceleratorExportPath;
        private XDocument _Xml;
        private AB_XMLHelper _XmlHelper;
        private ObservableCollection<AB_DropDownRelationship> _DropDownRelationships;

        public AB_GenerationDataManipulatorWindow(string acceleratorExportPath)
        {
            InitializeComponent();

            _AcceleratorExportPath = acceleratorExportPath;
            _Xml = XDocument.Load(acceleratorExportPath);
            _XmlHelper = new AB_XMLHelper(_Xml);
            _DropDownRelationships = _XmlHelper.am_GetRelationshipsFromXML();
            ModulesInSystem = am_LoadModules(_Xml);
        }

        /// <summary>
        /// Bound by the drop down relationships control.
        /// </summary>
        public ObservableCollection<AB_GenerationModuleEntity> ModulesInSystem { get; private set; }

        /// <summary>
        /// The modules of the export with their fields; a field of the physical file's key gets its key sequence.
        /// </summary>
        public static ObservableCollection<AB_GenerationModuleEntity> am_LoadModules(XDocument xml)
        {
            ObservableCollection<AB_GenerationModuleEntity> modules = new ObservableCollection<AB_GenerationModuleEntity>();
            foreach (XElement lx_Module in xml.Descendants("ModuleRecord"))
            {
                var keys = lx_Module.Descendants("KeyFields").Elements("KeyRecord").Select(k => (string)k.Attribute("FieldName")).ToList();
                AB_GenerationModuleEntity module = new AB_GenerationModuleEntity
                {
                    ModuleNumber = (int)lx_Module.Attribute("FWSMMDNO"),
                    ModuleName = (string)lx_Module.Attribute("FWSMMDNMJ"),
                    AllColumns = new ObservableCollection<AB_GenerationViewColumnEntity>()
                };
                foreach (XElement lx_Field in lx_Module.Elements("FieldInformation").Elements("Field"))
                {
                    string fieldName = (string)lx_Field.Attribute("FieldName");
                    module.AllColumns.Add(new AB_GenerationViewColumnEntity
                    {
                        EntityPropertyName = (string)lx_Field.Attribute("FieldElementName"),
                        ViewField = fieldName,
                        IsKey = keys.Contains(fieldName),
                        KeySequenceNumber = keys.IndexOf(fieldName) + 1
                    });
                }
                modules.Add(module);
            }
            return modules;
        }

        private void bAdd_Click(object sender, RoutedEventArgs e)
        {
            AB_GenerationModuleEntity FK_Module = ddRelationshipsContent.ap_dgModulesInSystemFKModule.SelectedItem as AB_GenerationModuleEntity;
            AB_GenerationModuleEntity PK_Module = ddRelationshipsContent.ap_dgModulesInSystemPKModule.SelectedItem as AB_GenerationModuleEntity;

            if (FK_Module == null || PK_Module == null)
            {
                return;
            }

            AB_DropDownRelationship DDRelationship = new AB_DropDownRelationship
            {
                FKModuleNumber = FK_Module.ModuleNumber,
                PKModuleNumber = PK_Module.ModuleNumber,
                PKModuleName = PK_Module.ModuleName,
                FKModuleName = FK_Module.ModuleName
            };

            foreach (AB_GenerationViewColumnEntity FKGC in FK_Module.AllColumns.Where(c => c.UseKeyInDDRelationship))
            {
                AB_GenerationViewColumnEntity PKGC = PK_Module.AllColumns.FirstOrDefault(c => c.UseKeyInDDRelationship && c.KeySequenceNumber == FKGC.KeySequenceNumber);
                if (PKGC != null)
                {
                    DDRelationship.KeyMaps.Add(FKGC.EntityPropertyName, PKGC.EntityPropertyName);
                    PKGC.UseKeyInDDRelationship = false;
                    FKGC.UseKeyInDDRelationship = false;
                    FKGC.IsDDAlreadyAdded = true;
                    DDRelationship.FKGenerationColumnObject = FKGC;
                }
            }

            if (DDRelationship.KeyMaps.Count > 0)
            {
                _DropDownRelationships.Add(DDRelationship);
            }
        }

        private void bView_Click(object sender, RoutedEventArgs e)
        {
            new AB_RelationshipsViewer(_DropDownRelationships) { Owner = this }.ShowDialog();
        }

        private void bSave_Click(object sender, RoutedEventArgs e)
        {
            _XmlHelper.am_InsertRelationshipsIntoXML(_DropDownRelationships, true).Save(_AcceleratorExportPath);
            DialogResult = true;
        }

        private void bCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

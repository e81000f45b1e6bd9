/*
 * Loads naming and generation standards from an XML file into an in-memory standards object, then
 * copies them onto business entities and fills in placeholders. Loading matches each XML element's
 * local name to a writable property of the standards object, and only Boolean and String
 * properties are set, with environment variables expanded in strings containing %. The entity
 * loaders copy same-named properties from the standards object by reflection, then replace tokens
 * such as {System} or {AssemblyName} in every non-empty string property. The first GetInstance
 * call that supplies a path creates the single shared instance, and the parameterless GetInstance
 * throws until that has happened.
 */
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.GenerationDataManipulator;
using OBMERA.CF.SchemaDataController;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.WPF.Base.WizardBase;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace OBMERA.CF.WizardShared
{
    public class AB_NamingStandardsBP
    {
        /// <summary>
        /// Filled from the XML file and replaced with a new object on every load, so entities
        /// loaded earlier keep the values they were given.
        /// </summary>
        private AB_GenerationStandards _standards;
        /// <summary>
        /// Shared instance; once set, GetInstance(path) returns it without reloading, whatever path
        /// is passed.
        /// </summary>
        private static AB_NamingStandardsBP _instance = null;
        /// <summary>
        /// Recorded before the XML is read, so a reload retries the same path even if the last load
        /// threw.
        /// </summary>
        private string _lastUsedConfigFilePath = null;

        private AB_NamingStandardsBP(string configFilePath)
        {
            am_LoadStandardsConfigurationIntoMemory(configFilePath);
        }

        public static AB_NamingStandardsBP GetInstance(string path)
        {
            // A null or empty path yields null, even when an instance already exists.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            if (_instance == null)
            {
                _instance = new AB_NamingStandardsBP(path);
            }

            return _instance;
        }

        public static AB_NamingStandardsBP GetInstance()
        {
            if (_instance == null)
            {
                throw new Exception("Object not initialized, path to default file not supplied");
            }

            return _instance;
        }

        public AB_SystemConfigurationEntity am_LoadSystemConfiguration()
        {
            // Standards values are copied first; the SQL and service settings are then overwritten
            // from the schema data controller, and the server type is fixed to "ISeries".
            AB_SystemConfigurationEntity ent = (AB_SystemConfigurationEntity)this._loadEntity(new AB_SystemConfigurationEntity());
            ent.SQLCollection = AB_SchemaDataController.SQLCollectionForModules;
            ent.SQLDataSource = AB_SchemaDataController.DataSource;
            ent.SQLDatabase = AB_SchemaDataController.Database;
            ent.SQLServerType = "ISeries";
            ent.SQLUserID = AB_SchemaDataController.UserID;
            ent.SQLPassword = AB_SchemaDataController.Password;
            ent.DALAcceleratorWebServiceAddress = AB_SchemaDataController.FrameworkAddress;
            return ent;
        }

        public AB_SystemNamingStdEntity am_LoadSystemNamingStandards(string systemName)
        {
            AB_SystemNamingStdEntity ent = (AB_SystemNamingStdEntity)_loadEntity(new AB_SystemNamingStdEntity());
            _replace(ent, "{System}", systemName);
            return ent;
        }

        public AB_ApplicationNamingStdEntity am_LoadApplicationNamingStandards(string solutionName)
        {
            AB_ApplicationNamingStdEntity ent = (AB_ApplicationNamingStdEntity)this._loadEntity(new AB_ApplicationNamingStdEntity());
            this._replace(ent, "{SolutionName}", solutionName);
            return ent;
        }

        public AB_ModuleNamingStdEntity am_LoadModuleNamingStandards(string assemblyName)
        {
            AB_ModuleNamingStdEntity ent = (AB_ModuleNamingStdEntity)this._loadEntity(new AB_ModuleNamingStdEntity());
            // Order matters: the assembly name is substituted first, so the window and entity name
            // standards used as replacements below already carry it. With assembly Orders and an
            // entity standard of {AssemblyName}Item, a property holding {EntityClassName}List
            // becomes OrdersItemList.
            this._replace(ent, "{AssemblyName}", assemblyName);
            ent.AssemblyName = assemblyName;
            this._replace(ent, "{ContentWindowViewName}", ent.WPFContentWindowNameStd);
            this._replace(ent, "{EntityClassName}", ent.EntityItemNameStd);

            return ent;
        }

        /// <summary>
        /// Copies into each writable entity property whose name matches a standards property. Only
        /// Boolean and String standards properties are handled, and other entity properties keep
        /// their defaults. Every pair of properties is compared, so the cost grows with the product
        /// of both property counts.
        /// </summary>
        private AB_BusinessObjectEntityBase _loadEntity(AB_BusinessObjectEntityBase entity)
        {
            foreach (var pe in entity.GetType().GetProperties())
            {
                foreach (var ps in _standards.GetType().GetProperties())
                {
                    if (pe.CanWrite && pe.Name == ps.Name)
                    {
                        switch (ps.PropertyType.Name)
                        {
                            case "Boolean":
                                pe.SetValue(entity, Convert.ToBoolean(ps.GetValue(_standards, null)), null);
                                break;

                            case "String":
                                object objValue = ps.GetValue(_standards, null);
                                var objString = objValue as string;
                                // A null string is written through as null; only values containing
                                // % go through environment expansion.
                                if (objString != null && objString.Contains("%"))
                                {
                                    objValue = Environment.ExpandEnvironmentVariables(objValue as string);
                                }

                                pe.SetValue(entity, objValue, null);

                                break;
                        }
                    }
                }
            }

            return entity;
        }

        /// <summary>
        /// Rewrites every writable, non-empty string property in place, leaving null and empty
        /// values alone. With key {SolutionName} and replacement Orders, "{SolutionName}.Client"
        /// becomes "Orders.Client".
        /// </summary>
        private void _replace(AB_BusinessObjectEntityBase entity, string key, string replacement)
        {
            foreach (var pe in entity.GetType().GetProperties())
            {
                if (pe.PropertyType == typeof(string) && !string.IsNullOrEmpty((string)pe.GetValue(entity, null)) && pe.CanWrite)
                {
                    pe.SetValue(entity, ((string)pe.GetValue(entity, null)).Replace(key, replacement), null);
                }
            }
        }

        public void am_ReloadConfigIntoMemory()
        {
            // Rereads the file at the path recorded by the last load, so edits made to that file
            // since then take effect.
            am_LoadStandardsConfigurationIntoMemory(_lastUsedConfigFilePath);
        }

        public bool am_LoadStandardsConfigurationIntoMemory(string fileName)
        {
            _lastUsedConfigFilePath = fileName;
            XDocument xdoc;
            try
            {
                xdoc = XDocument.Load(fileName);
            }
            catch (Exception ex)
            {
                // Any load or parse failure is rethrown wrapped, with the original as inner
                // exception, and the previous standards object stays in place because it is
                // replaced only after this point.
                throw new Exception("Error loading XML Company Standards", ex);
            }

            _standards = new AB_GenerationStandards(fileName);
            // Descendants covers elements at every depth, so nesting in the file is ignored; if
            // two elements share a name, the later one in document order wins.
            foreach (var xel in xdoc.Descendants())
            {
                foreach (var pinfo in _standards.GetType().GetProperties())
                {
                    if (pinfo.Name == xel.Name.LocalName && pinfo.CanWrite)
                    {
                        switch (pinfo.PropertyType.Name)
                        {
                            case "Boolean":
                                // Convert.ToBoolean accepts true or false text, ignoring case, and
                                // throws FormatException for anything else.
                                pinfo.SetValue(_standards, Convert.ToBoolean(xel.Value), null);
                                break;

                            case "String":
                                if (xel.Value.Contains("%"))
                                {
                                    // The expanded text is also written back to the in-memory XML
                                    // element, not to the file.
                                    xel.Value = Environment.ExpandEnvironmentVariables(xel.Value);
                                }

                                pinfo.SetValue(_standards, xel.Value, null);

                                break;
                        }
                    }
                }
            }

            // Always true when it returns; failures surface as exceptions.
            return true;
        }

        public Type am_GetWizardDefaultSettingsComponentType()
        {
            // When the feature is off, null is returned without checking the other component
            // settings.
            if (_standards.UseWizardDefaultSettingsComponent == false)
            {
                return null;
            }

            if (string.IsNullOrEmpty(_standards.WizardDefaultSettingsComponentLocation))
            {
                throw new Exception("WizardDefaultSettingsComponentLocation is not specified.  Unable to load assembly.");
            }

            Assembly assembly = Assembly.LoadFrom(_standards.WizardDefaultSettingsComponentLocation);

            if (assembly == null)
            {
                throw new Exception("Error loading assembly from location: " + _standards.WizardDefaultSettingsComponentLocation);
            }

            // The full type name is namespace plus class name; namespace Wizard.Settings and class
            // Defaults give Wizard.Settings.Defaults.
            string componentStr = _standards.WizardDefaultSettingsComponentNamespace + "." + _standards.WizardDefaultSettingsComponentClassName;

            Type t = assembly.GetType(componentStr);

            if (t == null)
            {
                throw new Exception("Error getting Component Type from assembly= " + _standards.WizardDefaultSettingsComponentLocation + ", Component= " + componentStr);
            }

            return t;
        }
    }
}

using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace OBMERA.CF.RefactorTool
{
    /// <summary>
    /// Describing App configuration file:
    /// 
    /// File should follow this format:
    /// - Wrap each configuration into the block "appSetting"
    /// - Each configuration consists of a "key" and "value", here is an example:
    ///     <appSettings>
    ///         <add key="Key1" value="Value1" />
    ///         <add key="Key2" value="Value2" />
    ///     </appSettings>
    /// </summary>
    public static class AB_ConfigFileManager
    {
        #region Constant holders
        const string AppSettingsSection = "appSettings";
        const string AppSettingElement = "add";
        const string AppSettingElementKey = "key";
        const string AppSettingElementValue = "value";
        #endregion

        /// <summary>
        /// Retrieves list of configurations from app config file
        /// </summary>
        /// <param name="fileName">config file path</param>
        /// <returns>Configuration instance based on config file provided</returns>
        public static AB_Configuration am_LoadConfiguration(string fileName)
        {
            return AB_Configuration.am_Load(fileName);
        }

        /// <summary>
        /// Extension method used to set a configuration value based on its key
        /// If key is not existed yet, it will create it from scratch.
        /// </summary>
        /// <param name="config">A config instance</param>
        /// <param name="configKey">Key to be loaded</param>
        /// <param name="configValue">Value to be updated</param>
        /// <returns></returns>
        public static AB_Configuration am_SetConfigValue(this AB_Configuration config,
            string configKey, string configValue)
        {
            var configXElements = config.Root.Element(AppSettingsSection);

            var configElement = configXElements.Elements(AppSettingElement).FirstOrDefault(x => x.Attribute(AppSettingElementKey).Value == configKey);

            if (configElement == null)
            {
                configXElements.Add(new XElement(AppSettingElement, new XAttribute(AppSettingElementKey, configKey), new XAttribute(AppSettingElementValue, configValue)));
            }
            else
            {
                configElement.Attribute(AppSettingElementValue).SetValue(configValue);
            }

            return config;
        }

        /// <summary>
        /// Save current configuration into storage/physical file
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static AB_Configuration am_Save(this AB_Configuration config)
        {
            config.am_Save();
            return config;
        }
    }

    /// <summary>
    /// Represents a configuration definition
    /// </summary>
    public class AB_Configuration : XDocument
    {
        /// <summary>
        /// File path
        /// </summary>
        public string ap_FileName { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AB_Configuration() { }

        public AB_Configuration(XDocument xDoc) : base(xDoc) { }

        /// <summary>
        /// Open and load a configuration file
        /// </summary>
        /// <param name="fileName">File path of the config file.</param>
        /// <returns>Configuration instance.</returns>
        public static AB_Configuration am_Load(string fileName)
        {
            return new AB_Configuration(XDocument.Load(fileName)) { ap_FileName = fileName };
        }

        /// <summary>
        /// Save the current config to physical storage (hard drive).
        /// </summary>
        public void am_Save()
        {
            Save(ap_FileName);
        }
    }
}

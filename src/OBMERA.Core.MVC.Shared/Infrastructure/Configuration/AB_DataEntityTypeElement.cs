/*
 * One configuration entry that pairs a module name with assembly, namespace and class strings.
 * Each value is kept in the base element's property bag under its attribute name. The collection's
 * CreateNewElement uses the parameterless constructor.
 */
using System.Configuration;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Configuration
{
    public class AB_DataEntityTypeElement : ConfigurationElement
    {
        /// <summary>
        /// The @ prefix lets the C# keywords namespace and class be used as parameter names.
        /// </summary>
        public AB_DataEntityTypeElement(string moduleName, string assembly, string @namespace, string @class)
        {            
            this.ModuleName = moduleName;
            this.Assembly = assembly;            
            this.Namespace = @namespace;
            this.Class = @class;
        }

        public AB_DataEntityTypeElement()
        {            
        }

        /// <summary>
        /// IsKey makes moduleName the identity the collection uses to key, find and remove entries.
        /// </summary>
        [ConfigurationProperty("moduleName", IsRequired = true, IsKey = true)]
        public string ModuleName
        {
            get { return (string)base["moduleName"]; }
            set { base["moduleName"] = value; }
        }

        [ConfigurationProperty("assembly", IsRequired = true)]
        public string Assembly
        {
            get { return (string)base["assembly"]; }
            set { base["assembly"] = value; }
        }

        [ConfigurationProperty("namespace", IsRequired = true)]
        public string Namespace
        {
            get { return (string)base["namespace"]; }
            set { base["namespace"] = value; }
        }                

        [ConfigurationProperty("class", IsRequired = true)]
        public string Class
        {
            get { return (string)base["class"]; }
            set { base["class"] = value; }
        }        
    }
}

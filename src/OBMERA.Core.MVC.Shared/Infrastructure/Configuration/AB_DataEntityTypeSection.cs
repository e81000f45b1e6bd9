/*
 * A configuration section whose only setting is the dataEntityTypes collection.
 */
using System.Configuration;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Configuration
{
    public class AB_DataEntityTypeSection : ConfigurationSection
    {
        /// <summary>
        /// Inside dataEntityTypes, the add, clear and remove tags add, reset and drop entries.
        /// </summary>
        [ConfigurationProperty("dataEntityTypes", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(AB_DataEntityTypeCollection),
            AddItemName = "add",
            ClearItemsName = "clear",
            RemoveItemName = "remove")]
        public AB_DataEntityTypeCollection DataEntityTypes
        {
            get
            {
                return (AB_DataEntityTypeCollection)base["dataEntityTypes"];
            }
        }
    }  
}

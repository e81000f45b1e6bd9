/*
 * Holds the data entity type entries read from configuration, keyed by module name. The
 * configuration system calls CreateNewElement to build each entry and GetElementKey to key it. The
 * public indexers and the Add, Remove and Clear methods wrap the protected base operations.
 */
using System;
using System.Configuration;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Configuration
{
    public class AB_DataEntityTypeCollection : ConfigurationElementCollection
    {
        public AB_DataEntityTypeCollection()
        {
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                // AddRemoveClearMap lets a config file use add, remove and clear tags, so it can
                // drop or reset entries inherited from a parent config.
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new AB_DataEntityTypeElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // ModuleName is the key, so the string indexer and Remove(string) look entries up by
            // module name, and two entries with the same module name share one key.
            return ((AB_DataEntityTypeElement)element).ModuleName;
        }

        public AB_DataEntityTypeElement this[int index]
        {
            get
            {
                return (AB_DataEntityTypeElement)BaseGet(index);
            }
            set
            {
                // The setter first removes any element at that position and then inserts the new
                // value at the same index.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        public new AB_DataEntityTypeElement this[string Name]
        {
            get
            {
                return (AB_DataEntityTypeElement)BaseGet(Name);
            }
        }

        public int IndexOf(AB_DataEntityTypeElement element)
        {
            return BaseIndexOf(element);
        }

        public void Add(AB_DataEntityTypeElement element)
        {
            BaseAdd(element);
        }

        protected override void BaseAdd(ConfigurationElement element)
        {
            // Passing false means an element whose key already exists does not cause an exception.
            BaseAdd(element, false);
        }

        public void Remove(AB_DataEntityTypeElement element)
        {
            // Nothing happens unless the element is in the collection; if it is, it is removed by
            // its ModuleName key.
            if (BaseIndexOf(element) >= 0)
                BaseRemove(element.ModuleName);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public void Remove(String name)
        {
            BaseRemove(name);
        }

        public void Clear()
        {
            BaseClear();
        }
    }
}

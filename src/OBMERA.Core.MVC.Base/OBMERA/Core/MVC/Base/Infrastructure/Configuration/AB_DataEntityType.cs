/*
 * Reads a custom configuration section whose dataEntityTypes collection lists entries naming a
 * module and the assembly, namespace and class tied to it. The section hands back the collection,
 * the collection creates elements and keys them by moduleName, and each element stores its four
 * required attributes through the base ConfigurationElement indexer. Config files can build the
 * list with add, remove and clear tags, and code can change it through the index, name, Add,
 * Remove and Clear members.
 */
using System;
using System.Web;
using System.Configuration;

namespace OBMERA.Core.MVC.Base.Infrastructure.Configuration
{
    public class AB_DataEntityTypeSection : ConfigurationSection
    {
        [ConfigurationProperty("dataEntityTypes", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(AB_DataEntityTypeCollection),
        AddItemName = "add",
        ClearItemsName = "clear",
        RemoveItemName = "remove")]
        public AB_DataEntityTypeCollection DataEntityTypes
        {
            get { return (AB_DataEntityTypeCollection)this["dataEntityTypes"]; }
        }
    }

    public class AB_DataEntityTypeCollection : ConfigurationElementCollection
    {
        // CTOR
        public AB_DataEntityTypeCollection()
        {
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            // AddRemoveClearMap makes add, remove and clear tags valid in config and merges
            // entries inherited from parent config files by key.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new AB_DataEntityTypeElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            // Elements are keyed by ModuleName, so two entries with the same moduleName refer to
            // one entry in the map.
            return ((AB_DataEntityTypeElement)element).ModuleName;
        }

        public AB_DataEntityTypeElement this[int index]
        {
            get { return (AB_DataEntityTypeElement)BaseGet(index); }
            // Setting an index replaces what is stored there: any existing element is removed
            // first, then the new one is inserted at that position.
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }
        /// <summary>
        /// Looks up by moduleName key; the new modifier hides the string indexer inherited from
        /// ConfigurationElement.
        /// </summary>
        new public AB_DataEntityTypeElement this[string Name]
        {
            get { return (AB_DataEntityTypeElement)BaseGet(Name); }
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
            // With throwIfExists false, adding an element whose key already exists does not raise
            // an error.
            BaseAdd(element, false);
        }

        public void Remove(AB_DataEntityTypeElement element)
        {
            // Removal goes by the element's ModuleName key, and only when that element is found in
            // the collection; otherwise nothing happens.
            if (BaseIndexOf(element) >= 0)
                this.BaseRemove(element.ModuleName);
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

    public class AB_DataEntityTypeElement : ConfigurationElement
    {
        // CTOR
        public AB_DataEntityTypeElement(string moduleName, string assembly, string nameSpace, string clazz)
        {
            ModuleName = moduleName;
            Assembly = assembly;
            Namespace = nameSpace;
            Class = clazz;
        }

        public AB_DataEntityTypeElement()
        {
        }

        /// <summary>
        /// IsKey pairs with GetElementKey; IsRequired makes loading the section fail when the
        /// attribute is missing.
        /// </summary>
        [ConfigurationProperty("moduleName",
        IsRequired = true, IsKey = true)]
        public string ModuleName
        {
            get { return (string)this["moduleName"]; }
            set { this["moduleName"] = value; }
        }
        
        [ConfigurationProperty("assembly",
        IsRequired = true)]
        public string Assembly {
            get { return (string)this["assembly"]; }
            set { this["assembly"] = value; }
        }

        [ConfigurationProperty("namespace",
        IsRequired = true)]
        public string Namespace {
            get { return (string)this["namespace"]; }
            set { this["namespace"] = value; }
        }

        [ConfigurationProperty("class",
        IsRequired = true)]
        public string Class {
            get { return (string)this["class"]; }
            set { this["class"] = value; }
        }
    }
}

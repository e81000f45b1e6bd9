/*
 * Turns a generation system entity graph into an XML document, using per-type maps keyed by
 * assembly-qualified type names. The public entry point first rewrites each module's explorer
 * views and relationship maps in place. It then starts a fresh document or loads an existing one,
 * depending on the wizard type given at construction. am_ConvertToXml picks the element to write
 * under and passes every mapped collection to _AddChildCollections. That method recurses through
 * nested collections and writes each entity's mapped properties as attributes through
 * _AddAttributes.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using OBMERA.CF.FrameworkDataComposer;

namespace OBMERA.CF.Generator.XmlMetaDataHelper
{
    public class AB_XmlHelper
    {
        /// <summary>
        /// Backing field for _Composer, which is null until the property is first read.
        /// </summary>
        private AB_FrameworkDataComposer fdc;
        /// <summary>
        /// Lazily creates one composer per helper instance on first access and returns the same
        /// instance afterwards.
        /// </summary>
        private AB_FrameworkDataComposer _Composer
        {
            get
            {
                if (this.fdc == null)
                    this.fdc = new AB_FrameworkDataComposer();
                return this.fdc;
            }
        }

        /// <summary>
        /// Chooses the conversion path: NewXML builds a new document,
        /// ModifyExistingXmlWithNewApplication merges the first application into an existing
        /// ApplicationRecord, and any other value writes under an existing root child element.
        /// </summary>
        private AB_WizardType _WizardType;

        public AB_XmlHelper(AB_WizardType WizardType)
        {
            _WizardType = WizardType;
        }

        /// <summary>
        /// Mutates GenSysEntity in place before converting it, so the same entity passed twice gets
        /// its ViewColumns rebuilt and its child AllMaps appended again.
        /// </summary>
        public string am_ConvertGenerationSystemEntityToMessyXml(AB_GenerationSystemEntity GenSysEntity, string PathToExistingMessyXml)
        {
            // "Pre-Processing"
            // Explode out Keyless Columns
            foreach (AB_GenerationApplicationEntity GenApp in GenSysEntity.GenerationApplications)
            {
                foreach (AB_GenerationModuleEntity Module in GenApp.GenerationModules)
                {
                    // Holds the module's key columns by ViewField; when two key columns share a
                    // ViewField, the first one is kept.
                    Dictionary<string, AB_GenerationViewColumnEntity> existingHash = new Dictionary<string, AB_GenerationViewColumnEntity>();

                    foreach (AB_GenerationViewColumnEntity genViewCol in Module.AllColumns)
                    {
                        if (genViewCol.IsKey)
                        {
                            if (!existingHash.ContainsKey(genViewCol.ViewField))
                                existingHash.Add(genViewCol.ViewField, genViewCol);
                        }
                    }

                    foreach (AB_GenerationModuleExplorerEntity GenModExp in Module.GenerationModuleExplorers)
                    {
                        foreach (AB_GenerationModuleExplorerViewEntity GenViewEntity in GenModExp.GenerationModuleExplorerViews)
                        {
                            // The view's ViewColumns is replaced with a new collection rather than
                            // cleared, so it holds only the columns copied below.
                            GenViewEntity.ViewColumns = new System.Collections.ObjectModel.ObservableCollection<AB_ViewColumnEntity>();
                            // A view without its own ReferenceID inherits the ExplorerBarComponent
                            // of the explorer that contains it.
                            if (String.IsNullOrEmpty(GenViewEntity.ReferenceID))
                                GenViewEntity.ReferenceID = GenModExp.ExplorerBarComponent;

                            // Key columns are dropped from multi-column views but kept when they
                            // are a view's only column. For example, a view with key A and non-key
                            // B copies only B, while a view holding just A copies A.
                            foreach (AB_GenerationViewColumnEntity GenViewCol in GenViewEntity.GenerationViewColumns)
                            {
                                // Add non-dupe keys
                                if (!existingHash.ContainsKey(GenViewCol.ViewField) && GenViewEntity.GenerationViewColumns.Count > 1)
                                    GenViewEntity.ViewColumns.Add(GenViewCol.am_CreateDeepCopy<AB_ViewColumnEntity>());
                                // Add keyless condition
                                else if (GenViewEntity.GenerationViewColumns.Count == 1)
                                    GenViewEntity.ViewColumns.Add(GenViewCol.am_CreateDeepCopy<AB_ViewColumnEntity>());

                            }

                        }
                    }

                    // Each relationship appends its KeyMaps to the child module's AllMaps, so a
                    // child reached by several relationships accumulates all of their maps.
                    if (Module.Relationships != null && Module.Relationships.Count > 0)
                    {
                        foreach (AB_Relationship rel in Module.Relationships)
                        {
                            if (rel.ChildModule.AllMaps == null)
                                rel.ChildModule.AllMaps = new List<AB_ParentToChildKeyMap>();
                            rel.ChildModule.AllMaps.AddRange(rel.KeyMaps);
                        }
                    }
                }
            }



            //End Pre-Processing

            XElement RootElement = new XElement("EnvisionAccelerator");
            XDocument messyXml = null;
            // For NewXML, messyXml stays null and am_ConvertToXml creates the document itself;
            // otherwise the file at PathToExistingMessyXml must exist and parse as XML.
            if (_WizardType != AB_WizardType.NewXML)
            {
                messyXml = XDocument.Load(PathToExistingMessyXml);
            }

            // Converts using the shared map dictionary and returns the resulting document as a
            // string.
            return this.am_ConvertToXml(Maps.AllEntityMaps, GenSysEntity, RootElement, messyXml).ToString();
        }

        /// <summary>
        /// Returns the document it writes into. For NewXML this is a newly created document;
        /// otherwise it is the xml argument, which is modified in place.
        /// </summary>
        public XDocument am_ConvertToXml(
            Dictionary<string, AB_EntityMaps> XmlMaps,
            AB_BusinessObjectEntityBase EntityToConvert,
            XElement RootElement,
            XDocument xml
        )
        {
            AB_EntityMaps entityMaps;
            XElement parentElement = null;
            if (_WizardType != AB_WizardType.ModifyExistingXmlWithNewApplication)
            {
                // The entity's own map is looked up by its runtime type's assembly-qualified name,
                // so the dictionary must contain that key.
                entityMaps = XmlMaps[EntityToConvert.GetType().AssemblyQualifiedName];
                if (_WizardType == AB_WizardType.NewXML)
                {
                    // Any document passed in is ignored on this path.
                    xml = new XDocument();

                    if (!XmlMaps.ContainsKey(EntityToConvert.GetType().AssemblyQualifiedName))
                    {
                        _ThrowNoMapEx(EntityToConvert);
                        return null;
                    }

                    parentElement = new XElement(entityMaps.XmlElementDeclarationName);

                    // Without a RootElement the entity's element becomes the document root;
                    // otherwise it is nested under RootElement.
                    if (RootElement == null)
                        xml.Add(parentElement);
                    else
                    {
                        RootElement.Add(parentElement);
                        xml.Add(RootElement);
                    }

                    _AddAttributes(entityMaps.PropertyMaps.Values, parentElement, EntityToConvert);
                }
                else
                {
                    // Outside NewXML, attributes are not rewritten; collections are appended under
                    // the existing element found by the map's element name.
                    parentElement = xml.Root.Element(entityMaps.XmlElementDeclarationName);
                }
            }
            else
            {
                entityMaps = XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName];
                // ApplicationRecord elements are read from under the system element, whose name
                // comes from the system entity's map.
                IEnumerable<XElement> appRecords = xml.Root.Element(XmlMaps[typeof(AB_GenerationSystemEntity).AssemblyQualifiedName].XmlElementDeclarationName).Elements("ApplicationRecord");
                foreach (XElement appXmlElement in appRecords)
                {
                    // Each ApplicationRecord must carry an FWSAAPNO attribute holding an integer,
                    // or parsing fails.
                    int extractedAppNumber = Int32.Parse(appXmlElement.Attribute("FWSAAPNO").Value);
                    // Only the first application of the system entity is matched and merged.
                    if (((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].ApplicationNumber == extractedAppNumber)
                    {
                        parentElement = appXmlElement;
                        break;
                    }
                }
                // No matching record exists, so a new ApplicationRecord is built from the first
                // application's values and appended to the system element.
                if (parentElement == null)
                {
                    XElement SystemElement = xml.Root.Element(XmlMaps[typeof(AB_GenerationSystemEntity).AssemblyQualifiedName].XmlElementDeclarationName);
                    XElement AppElement = new XElement("ApplicationRecord");
                    // The system number's attribute name comes from the system entity's map, while
                    // the later attribute names come from the application entity's map.
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationSystemEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.SystemNumberProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).SystemNumber
                        )
                    );
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.ApplicationNumberProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].ApplicationNumber
                        )
                    );
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.ApplicationNameProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].ApplicationName
                        )
                    );
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.ApplicationDescriptionProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].ApplicationDescription
                        )
                    );
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.ClosedImageProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].ClosedImage
                        )
                    );
                    AppElement.Add(new XAttribute(
                            XmlMaps[typeof(AB_GenerationApplicationEntity).AssemblyQualifiedName].PropertyMaps[AB_ApplicationEntity.OpenImageProperty.ap_PropertyName].XmlName,
                            ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0].OpenImage
                        )
                    );
                    SystemElement.Add(AppElement);
                    parentElement = AppElement;
                }
                // Switches the entity to the first application so that the application map's
                // collection maps read their values from it below.
                EntityToConvert = ((AB_GenerationSystemEntity)EntityToConvert).GenerationApplications[0];
            }

            foreach (AB_CollectionMap collMap in entityMaps.CollectionMaps.Values)
            {
                // Collection properties that are null or do not implement IEnumerable are skipped.
                IEnumerable Collection = collMap.EntityPropertyInfo.GetValue(EntityToConvert, null) as IEnumerable;
                if (Collection != null)
                {
                    _AddChildCollections(collMap, parentElement, Collection, XmlMaps);
                }
            }

            return xml;
        }

        /// <summary>
        /// Writes each mapped property of Entity as an attribute on ElementToAddAtributesTo,
        /// reading the values by reflection.
        /// </summary>
        private void _AddAttributes(IEnumerable<AB_AttributeMap> PropertyMaps, XElement ElementToAddAtributesTo, AB_BusinessObjectEntityBase Entity)
        {

            // add all attributes
            foreach (AB_AttributeMap attrMap in PropertyMaps)
            {
                // SetAttributeValue replaces an existing attribute of the same name, and a null
                // property value leaves no attribute.
                ElementToAddAtributesTo.SetAttributeValue(attrMap.XmlName, attrMap.EntityPropertyInfo.GetValue(Entity, null));
            }
        }

        /// <summary>
        /// Writes one element per item of Collection and then recurses into each item's own mapped
        /// collections. Recursion stops at items that have no non-null collections.
        /// </summary>
        private void _AddChildCollections(AB_CollectionMap CollectionMap, XElement ElementToAddCollectionsTo, IEnumerable Collection, Dictionary<string, AB_EntityMaps> Maps)
        {
            // With a CollectionXmlName, items are wrapped in a container element; without one,
            // they are added directly under the parent element.
            if (!String.IsNullOrEmpty(CollectionMap.CollectionXmlName))
            {
                XElement collectionElement = new XElement(CollectionMap.CollectionXmlName);
                ElementToAddCollectionsTo.Add(collectionElement);
                ElementToAddCollectionsTo = collectionElement;
            }

            // Every item must be an AB_BusinessObjectEntityBase, because the loop casts each one.
            foreach (AB_BusinessObjectEntityBase Entity in Collection)
            {
                // Element names and maps come from the collection's declared contained type, not
                // from each item's runtime type.
                XElement childElement = new XElement(Maps[CollectionMap.TypeContainedInCollection.AssemblyQualifiedName].XmlElementDeclarationName);
                ElementToAddCollectionsTo.Add(childElement);

                _AddAttributes(Maps[CollectionMap.TypeContainedInCollection.AssemblyQualifiedName].PropertyMaps.Values, childElement, Entity);


                // Nested collections go under the item's own element, so the XML nesting mirrors
                // the entity graph.
                foreach (AB_CollectionMap collMap in Maps[CollectionMap.TypeContainedInCollection.AssemblyQualifiedName].CollectionMaps.Values)
                {
                    IEnumerable ChildCollection = collMap.EntityPropertyInfo.GetValue(Entity, null) as IEnumerable;
                    if (ChildCollection != null)
                    {
                        _AddChildCollections(collMap, childElement, ChildCollection, Maps);
                    }
                }
            }
        }

        /// <summary>
        /// Throws an ArgumentException whose message includes the object's ToString text.
        /// </summary>
        private void _ThrowNoMapEx(Object ObjWithNoMaps)
        {
            throw new ArgumentException("No maps were passed for the type " + ObjWithNoMaps.ToString());
        }

    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.CF.Generator.GenerationDataManipulator
{
    /// <summary>
    /// Writes what the generators read from a module of the Accelerator export besides its fields:
    /// the drop down relationships (under the foreign key module) and the relationship maps.
    /// Modules are found by name (FWSMMDNMJ), module numbers are taken from the export.
    /// </summary>
    public class AB_XMLHelper
    {
        public const string DropDownRelationshipsElementName = "DropDownRelationships";
        public const string RelationshipMapsElementName = "RelationshipMaps";

        private XDocument _Xml;

        public AB_XMLHelper(XDocument xml)
        {
            _Xml = xml;
        }

        #region Drop Down Relationships

        /// <summary>
        /// Writes each relationship under its FK module; one relationship per FK/PK module pair.
        /// removeExisting clears the relationships of every module first.
        /// </summary>
        public XDocument am_InsertRelationshipsIntoXML(IEnumerable<AB_DropDownRelationship> relationships, bool removeExisting)
        {
            if (removeExisting)
            {
                _Xml.Descendants(DropDownRelationshipsElementName).Remove();
            }
            if (relationships == null) return _Xml;

            foreach (AB_DropDownRelationship relationship in relationships)
            {
                XElement lx_FKModule = _am_FindModule(relationship.FKModuleName);
                XElement lx_PKModule = _am_FindModule(relationship.PKModuleName);
                if (lx_FKModule == null || lx_PKModule == null) continue;

                XElement lx_Relationships = lx_FKModule.Element(DropDownRelationshipsElementName);
                if (lx_Relationships == null)
                {
                    lx_Relationships = new XElement(DropDownRelationshipsElementName);
                    lx_FKModule.Add(lx_Relationships);
                }
                lx_Relationships.Elements("DropDownRelationship")
                    .Where(x => (string)x.Attribute("PKModuleName") == relationship.PKModuleName).Remove();

                lx_Relationships.Add(new XElement("DropDownRelationship",
                    new XAttribute("PKModuleNumber", (string)lx_PKModule.Attribute("FWSMMDNO")),
                    new XAttribute("PKModuleName", relationship.PKModuleName),
                    new XAttribute("FKModuleNumber", (string)lx_FKModule.Attribute("FWSMMDNO")),
                    new XAttribute("FKModuleName", relationship.FKModuleName),
                    relationship.KeyMaps.Select(k => new XElement("KeyMap", new XAttribute("FKField", k.Key), new XAttribute("PKField", k.Value)))));
            }
            return _Xml;
        }

        /// <summary>
        /// Reads back the relationships written by am_InsertRelationshipsIntoXML.
        /// </summary>
        public ObservableCollection<AB_DropDownRelationship> am_GetRelationshipsFromXML()
        {
            ObservableCollection<AB_DropDownRelationship> lr_Return = new ObservableCollection<AB_DropDownRelationship>();
            foreach (XElement lx_Relationship in _Xml.Descendants(DropDownRelationshipsElementName).Elements("DropDownRelationship"))
            {
                AB_DropDownRelationship lr_Relationship = new AB_DropDownRelationship
                {
                    PKModuleNumber = (int)lx_Relationship.Attribute("PKModuleNumber"),
                    PKModuleName = (string)lx_Relationship.Attribute("PKModuleName"),
                    FKModuleNumber = (int)lx_Relationship.Attribute("FKModuleNumber"),
                    FKModuleName = (string)lx_Relationship.Attribute("FKModuleName")
                };
                foreach (XElement lx_KeyMap in lx_Relationship.Elements("KeyMap"))
                {
                    lr_Relationship.KeyMaps[(string)lx_KeyMap.Attribute("FKField")] = (string)lx_KeyMap.Attribute("PKField");
                }
                lr_Return.Add(lr_Relationship);
            }
            return lr_Return;
        }

        #endregion

        #region Relationship Maps

        /// <summary>
        /// Writes the relationship maps of each module (its joins to other files) under the module.
        /// removeExisting clears the maps of every module first.
        /// </summary>
        public XDocument am_InsertRelationshipMapsIntoXML(IEnumerable<AB_GenerationModuleEntity> modules, bool removeExisting)
        {
            if (removeExisting)
            {
                _Xml.Descendants(RelationshipMapsElementName).Remove();
            }
            if (modules == null) return _Xml;

            foreach (AB_GenerationModuleEntity module in modules)
            {
                if (module.GenerationRelationshipMaps == null || module.GenerationRelationshipMaps.Count == 0) continue;

                XElement lx_Module = _am_FindModule(module.ModuleName);
                if (lx_Module == null) continue;

                lx_Module.Elements(RelationshipMapsElementName).Remove();
                lx_Module.Add(new XElement(RelationshipMapsElementName,
                    module.GenerationRelationshipMaps.Values.Select(map => new XElement("RelationshipMap",
                        new XAttribute("PrimaryFile", map.ap_PrimaryFile ?? ""),
                        new XAttribute("JoinedFile", map.ap_JoinedFile ?? ""),
                        new XAttribute("JoinType", map.ap_JoinType),
                        new XAttribute("UseDistinctJoins", map.ap_UseDistinctJoins),
                        new XAttribute("IsEnabled", map.ap_IsEnabled),
                        (map.GenerationJoinConditions ?? new ObservableCollection<AB_GenerationJoinConditionEntity>()).Select(c => new XElement("JoinCondition",
                            new XAttribute("FirstField", c.ap_FirstField ?? ""),
                            new XAttribute("Operator", c.ap_Operator ?? ""),
                            new XAttribute("SecondField", c.ap_SecondField ?? ""),
                            new XAttribute("Value", c.ap_Value ?? "")))))));
            }
            return _Xml;
        }

        #endregion

        private XElement _am_FindModule(string moduleName)
        {
            return _Xml.Descendants("ModuleRecord")
                .FirstOrDefault(m => String.Equals((string)m.Attribute("FWSMMDNMJ"), moduleName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

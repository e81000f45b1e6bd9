/*
 * Maps six columns of the FWSD table to spooled file detail entity properties for the AB_DataMaps
 * base. Each column is paired with an entity property and the qualifier passed in. The
 * relationship map stays empty, so no other table is joined. am_LoadFieldMaps also sets the
 * inherited ap_PrimaryTable as it runs.
 */
namespace NORSAVAN.SpooledFileDetailDataMaps
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.SpooledFileDetailDataEntity;
    using System.Collections.Generic;

    public class SpooledFileDetailMaps : AB_DataMaps
    {
        /// <summary>
        /// Both constructors only call the base constructor, and the second passes the qualifier on
        /// unchanged.
        /// </summary>
        public SpooledFileDetailMaps() : base() { }

        public SpooledFileDetailMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a new empty dictionary on each call, so this entity has no relationships.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return relationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws ArgumentException on a
            // repeated key, so every reference must give a distinct name.
            Dictionary<string, AB_DataSourcePropertyReference> relationshipMap = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Set before any reference is built because each reference below takes ap_PrimaryTable
            // as its table. This also changes the inherited field for later callers.
            ap_PrimaryTable = "FWSD";
            // Each reference takes the column name, the entity property, a one-item list holding
            // "*ALL", the table and the qualifier. The five columns below follow the same pattern.
            AB_DataSourcePropertyReference PropertyReference = new AB_DataSourcePropertyReference("FWSDJBNM", SpooledFileDetailEntity.JobNameProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            PropertyReference = new AB_DataSourcePropertyReference("FWSDUSNM", SpooledFileDetailEntity.UserNameProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            PropertyReference = new AB_DataSourcePropertyReference("FWSDJBNO", SpooledFileDetailEntity.JobNumberProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            PropertyReference = new AB_DataSourcePropertyReference("FWSDSPNM", SpooledFileDetailEntity.SpooledfilenameProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            PropertyReference = new AB_DataSourcePropertyReference("FWSDSPNO", SpooledFileDetailEntity.SpooledfilenumberProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            PropertyReference = new AB_DataSourcePropertyReference("FWSDTEXT", SpooledFileDetailEntity.SpooledfiledtextProperty
                                                                                            , new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            relationshipMap.Add(PropertyReference.ap_DbName, PropertyReference);

            // Holds six entries, one per column.
            return relationshipMap;
        }
    }
}

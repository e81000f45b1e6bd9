/*
 * Maps the columns of table FWQC to the properties of AB_QueryConditionEntity, with no
 * relationship maps. am_LoadFieldMaps sets the primary table on the instance, gathers
 * column-to-property pairs in an AB_DataMapsDictionary built from that table name and the given
 * qualifier, and returns that collection's dictionary form.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.QueryConditionDataMaps {
    public class QueryConditionMaps : AB_DataMaps {

        #region CONSTRUCTORS / DESTRUCTORS

        /// <summary>
        /// constructor.
        /// </summary>
        public QueryConditionMaps() { }

        public QueryConditionMaps(string qualifier)
            : base(qualifier) {
        }
        #endregion

        /// <summary>
        /// Builds a new empty dictionary on each call, so no relationship maps are ever returned
        /// for query conditions.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() {
            return new Dictionary<string,AB_RelationshipMap>();
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier) {
            // Must run before the dictionary is built, because its constructor reads
            // ap_PrimaryTable; the value stays set on this instance after the method returns.
            this.ap_PrimaryTable = "FWQC";

            AB_DataMapsDictionary _AB_DataMapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // Each call pairs one FWQC column name with the matching entity property, thirteen
            // pairs in all.
            _AB_DataMapsDictionary.am_AddDataMap("FWQCID", AB_QueryConditionEntity.QueryConditionIDProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCQYID", AB_QueryConditionEntity.QueryIDProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCSQ", AB_QueryConditionEntity.SequenceProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCCJ", AB_QueryConditionEntity.ConjunctionProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCFN", AB_QueryConditionEntity.FieldNameProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCOP", AB_QueryConditionEntity.OperatorProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCVAL", AB_QueryConditionEntity.ValueProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCMDNO", AB_QueryConditionEntity.ModuleNumberProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCRCU", AB_QueryConditionEntity.CreateUserProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCCRDT", AB_QueryConditionEntity.CreateDatetimeProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCLCUS", AB_QueryConditionEntity.LastChangeUserProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCLCDT", AB_QueryConditionEntity.LastChangeDatetimeProperty);
            _AB_DataMapsDictionary.am_AddDataMap("FWQCCHN", AB_QueryConditionEntity.ModuleChainProperty);

            return _AB_DataMapsDictionary.am_ToDictionary();
        }
    }
}

/*
 * Supplies the base data-map class with the column and relationship maps for query-condition
 * entities kept in the "FWQC" table. am_LoadFieldMaps sets the primary table, pairs each column
 * with an entity property and returns the pairs as a dictionary. am_LoadRelationshipMaps returns
 * an empty dictionary, so no related tables are mapped.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.QueryConditionDataMaps
{
    public class QueryConditionMaps : AB_DataMaps
    {
        #region 构造函数

        public QueryConditionMaps()
        {
        }

        /// <summary>
        /// The qualifier goes to the base class; am_LoadFieldMaps gets its own qualifier argument
        /// for the mapping dictionary.
        /// </summary>
        public QueryConditionMaps(string qualifier)
            : base(qualifier)
        {

        }

        #endregion

        #region 虚方法

        /// <summary>
        /// 初始化关系映射
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Left empty, so callers get no relationship entries for query conditions.
            Dictionary<string, AB_RelationshipMap> _returnValue = new Dictionary<string, AB_RelationshipMap>();
            return _returnValue;
        }

        /// <summary>
        /// 初始化字段映射
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This must be set before the dictionary is built, because the next line passes
            // ap_PrimaryTable to its constructor.
            base.ap_PrimaryTable = "FWQC";

            AB_DataMapsDictionary _returnValue = new AB_DataMapsDictionary(base.ap_PrimaryTable, qualifier);

            // Each call links one column name to one entity property; thirteen columns are mapped
            // in all.
            _returnValue.am_AddDataMap("FWQCID"   , AB_QueryConditionEntity.QueryConditionIDProperty);
            _returnValue.am_AddDataMap("FWQCQYID" , AB_QueryConditionEntity.QueryIDProperty);
            _returnValue.am_AddDataMap("FWQCSQ"   , AB_QueryConditionEntity.SequenceProperty);
            _returnValue.am_AddDataMap("FWQCCJ"   , AB_QueryConditionEntity.ConjunctionProperty);
            _returnValue.am_AddDataMap("FWQCFN"   , AB_QueryConditionEntity.FieldNameProperty);
            _returnValue.am_AddDataMap("FWQCOP"   , AB_QueryConditionEntity.OperatorProperty);
            _returnValue.am_AddDataMap("FWQCVAL"  , AB_QueryConditionEntity.ValueProperty);
            _returnValue.am_AddDataMap("FWQCMDNO" , AB_QueryConditionEntity.ModuleNumberProperty);
            _returnValue.am_AddDataMap("FWQCRCU"  , AB_QueryConditionEntity.CreateUserProperty);
            _returnValue.am_AddDataMap("FWQCCRDT" , AB_QueryConditionEntity.CreateDatetimeProperty);
            _returnValue.am_AddDataMap("FWQCLCUS" , AB_QueryConditionEntity.LastChangeUserProperty);
            _returnValue.am_AddDataMap("FWQCLCDT" , AB_QueryConditionEntity.LastChangeDatetimeProperty);
            _returnValue.am_AddDataMap("FWQCCHN" , AB_QueryConditionEntity.ModuleChainProperty);
            // Turns the collected column-to-property pairs into the dictionary type the base class
            // expects.
            return _returnValue.am_ToDictionary();
        }
        #endregion
    }
}

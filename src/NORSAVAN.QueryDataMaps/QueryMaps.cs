using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.QueryDataMaps
{
    /// <summary> This class represents the data mapping information
    /// for the NORSAVAN.QueryDataMaps.QueryMaps object. 
    /// <para></para>
    /// The following table maps the AccleratorEntity proprerty names and AcceleratorProperty
    /// names to their corresponding table names and column names in the database.
    /// 
    /// <para></para>
    /// <table border ='1' >
    ///     <tr>
    ///         <th>Entity Name</th>
    ///             <th>Entity Property</th>
    ///             <th>Accelerator Name</th>
    ///             <th>Accelerator Property Name</th>
    ///             <th>Base Table</th>
    ///             <th>Base Column</th>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>QueryIDProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYID</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>NameProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYNM</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>DescriptionProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYDS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>SystemNumberProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYSYNO</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>ModuleNumberProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYMDNO</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>TypeProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYTYPE</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>UserIDProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQUUSID</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>LockedtoUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYLKUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>LastRunUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYLRUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>LastRunDatetimeProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYLRDT</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>TimeExecutedProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYTE</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>CreateUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYCRUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>CreateDateTimeProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYCRDT</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>LastChangeUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYLCUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>LastChangeDateProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYLCDT</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>IsDistinctProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQY</td>
    ///         <td>FWQYDST</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>UserNameProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWUS</td>
    ///         <td>FWUSUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>SystemNameProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWSY</td>
    ///         <td>FWSYNM</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>SystemDescriptionProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWSY</td>
    ///         <td>FWSYDS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>ModuleNameProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWMD</td>
    ///         <td>FWMDNM</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryEntity</td>
    ///         <td>ModuleDescriptionProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWMD</td>
    ///         <td>FWMDDS</td>
    ///     </tr>
    ///  </table>
    /// </summary>
    /// <seealso cref="OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity"/>
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_DataMaps"/>
    public class QueryMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
    {
        /// <summary> Creates an instance of QueryMaps class.
        /// </summary>
        /// <returns></returns>
        public QueryMaps() { }

        /// <summary> Creates an instance of QueryMaps class with the specified qualifier.
        /// </summary>
        /// <param name="qualifier">A valid qualifier.</param>
        /// <returns></returns>
        public QueryMaps(string qualifier) : base(qualifier) { }

        // Manually written method overide

        /// <summary>
        /// Loads the relationship mappings.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> am_LoadRelationshipMaps()
        {

            Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> relationsDict = new Dictionary<string, AB_RelationshipMap>();

            AB_RelationshipMap relMap = null;

            relMap = new OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap(ap_PrimaryTable, "FWUS", OBMERA.Core.NORSAVAN.Base.JoinType.LeftOuterJoin, true);
            relMap.ap_JoinConditions.Add(new OBMERA.Core.NORSAVAN.Base.AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWQUUSID"), "=", new AB_QueryField("FWUS", "FWUSID")));
            relationsDict.Add("FWUS", relMap);

            relMap = new OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap(ap_PrimaryTable, "FWSY", OBMERA.Core.NORSAVAN.Base.JoinType.LeftOuterJoin, true);
            relMap.ap_JoinConditions.Add(new OBMERA.Core.NORSAVAN.Base.AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWQYSYNO"), "=", new AB_QueryField("FWSY", "FWSYNO")));
            relationsDict.Add("FWSY", relMap);

            relMap = new OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap(ap_PrimaryTable, "FWMD", OBMERA.Core.NORSAVAN.Base.JoinType.LeftOuterJoin, true);
            relMap.ap_JoinConditions.Add(new OBMERA.Core.NORSAVAN.Base.AB_JoinCondition(new AB_QueryField(this.ap_PrimaryTable, "FWQYMDNO"), "=", new AB_QueryField("FWMD", "FWMDNO")));
            relationsDict.Add("FWMD", relMap);




            return relationsDict;
        }

        /// <summary>
        /// Loads the field mappings.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = "FWQY";
            AB_DataMapsDictionary mapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            //ADM-COMMENT: primary key for the query entity
            mapsDictionary.am_AddDataMap("FWQYID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.QueryIDProperty);
            //ADM-COMMENT: Name of the query
            mapsDictionary.am_AddDataMap("FWQYNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.NameProperty);
            //ADM-COMMENT: Description of the query
            mapsDictionary.am_AddDataMap("FWQYDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.DescriptionProperty);
            //ADM-COMMENT: System number
            mapsDictionary.am_AddDataMap("FWQYSYNO", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.SystemNumberProperty);
            //ADM-COMMENT: Module number
            mapsDictionary.am_AddDataMap("FWQYMDNO", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.ModuleNumberProperty);
            mapsDictionary.am_AddDataMap("FWQYTYPE", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.TypeProperty);
            //ADM-COMMENT: Security user ID
            mapsDictionary.am_AddDataMap("FWQUUSID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.UserIDProperty);
            var TempVALfs = mapsDictionary.am_AddDataMap("FWQYLKUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.LockedtoUserProperty);
            TempVALfs.ap_DbTrueEquivalent = "Y";
            TempVALfs.ap_DbFalseEquivalent = "N";
            mapsDictionary.am_AddDataMap("FWQYLRUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.LastRunUserProperty);
            mapsDictionary.am_AddDataMap("FWQYLRDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.LastRunDatetimeProperty);
            //ADM-COMMENT: how long it took to exucute
            mapsDictionary.am_AddDataMap("FWQYTE", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.TimeExecutedProperty);
            mapsDictionary.am_AddDataMap("FWQYCRUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.CreateUserProperty);
            mapsDictionary.am_AddDataMap("FWQYCRDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.CreateDateTimeProperty);
            mapsDictionary.am_AddDataMap("FWQYLCUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.LastChangeUserProperty);
            mapsDictionary.am_AddDataMap("FWQYLCDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.LastChangeDateProperty);
            var TempVASBL = mapsDictionary.am_AddDataMap("FWQYDST", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.IsDistinctProperty);
            TempVASBL.ap_DbTrueEquivalent = "Y";
            TempVASBL.ap_DbFalseEquivalent = "N";
            //ADM-COMMENT: Displays the Security User Name from the Security User relationship
            mapsDictionary.am_AddDataMap("FWUSUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.UserNameProperty, "FWUS");
            mapsDictionary.am_AddDataMap("FWSYNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.SystemNameProperty, "FWSY");
            mapsDictionary.am_AddDataMap("FWSYDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.SystemDescriptionProperty, "FWSY");
            mapsDictionary.am_AddDataMap("FWMDNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.ModuleNameProperty, "FWMD");
            mapsDictionary.am_AddDataMap("FWMDDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryEntity.ModuleDescriptionProperty, "FWMD");

            return mapsDictionary.am_ToDictionary();

        }
    }
}

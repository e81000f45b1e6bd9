using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.QueryViewFieldDataMaps
{
    /// <summary> This class represents the data mapping information
    /// for the NORSAVAN.QueryViewFieldDataMaps.QueryViewFieldMaps object. 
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
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>QueryFieldIDProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFID</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>QueryIDProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFQYID</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>DisplaySequenceProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFDS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>FieldNameProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFFN</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>WidthProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFWD</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>SortDirectionProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFSD</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>SortPositionProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFPOS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>ModuleNumberProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFMDNO</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>CreateUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFCRUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>CreateDateProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFCRDT</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>LastChangeUserProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFLCUS</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>LastChangedTimeProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFLCDT</td>
    ///     </tr>
    ///     <tr>
    ///         <td>AB_QueryViewFieldEntity</td>
    ///         <td>ModuleChainProperty</td>
    ///         <td></td>
    ///         <td></td>
    ///         <td>FWQF</td>
    ///         <td>FWQFCHN</td>
    ///     </tr>
    ///  </table>
    /// </summary>
    /// <seealso cref="OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity"/>
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_DataMaps"/>
    public class QueryViewFieldMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
    {
        /// <summary> Creates an instance of QueryViewFieldMaps class.
        /// </summary>
        /// <returns></returns>
        public QueryViewFieldMaps() { }

        /// <summary> Creates an instance of QueryViewFieldMaps class with the specified qualifier.
        /// </summary>
        /// <param name="qualifier">A valid qualifier.</param>
        /// <returns></returns>
        public QueryViewFieldMaps(string qualifier) : base(qualifier) { }

        // Manually written method overide

        /// <summary>
        /// Loads the relationship mappings.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Loads the field mappings.
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = "FWQF";
            AB_DataMapsDictionary mapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            mapsDictionary.am_AddDataMap("FWQFID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.QueryFieldIDProperty);
            mapsDictionary.am_AddDataMap("FWQFQYID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.QueryIDProperty);
            mapsDictionary.am_AddDataMap("FWQFDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.DisplaySequenceProperty);
            mapsDictionary.am_AddDataMap("FWQFFN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.FieldNameProperty);
            mapsDictionary.am_AddDataMap("FWQFWD", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.WidthProperty);
            mapsDictionary.am_AddDataMap("FWQFSD", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.SortDirectionProperty);
            mapsDictionary.am_AddDataMap("FWQFPOS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.SortPositionProperty);
            mapsDictionary.am_AddDataMap("FWQFMDNO", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.ModuleNumberProperty);
            mapsDictionary.am_AddDataMap("FWQFCRUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.CreateUserProperty);
            mapsDictionary.am_AddDataMap("FWQFCRDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.CreateDateProperty);
            mapsDictionary.am_AddDataMap("FWQFLCUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.LastChangeUserProperty);
            mapsDictionary.am_AddDataMap("FWQFLCDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.LastChangedTimeProperty);
            mapsDictionary.am_AddDataMap("FWQFCHN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryViewFieldEntity.ModuleChainProperty);

            return mapsDictionary.am_ToDictionary();
        }
    }
}

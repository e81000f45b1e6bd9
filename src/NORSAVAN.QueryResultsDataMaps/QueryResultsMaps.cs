using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.QueryResultsDataMaps
{
    /// <summary> This class represents the data mapping information
    /// for the NORSAVAN.QueryResultsDataMaps.QueryResultsMaps object. 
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
    ///  </table>
    /// </summary>
    /// <seealso cref="OBMERA.Core.NORSAVAN.FrameworkEntity.AB_QueryResultsEntity"/>
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_DataMaps"/>
    public class QueryResultsMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
    {
        /// <summary> Creates an instance of QueryResultsMaps class.
        /// </summary>
        /// <returns></returns>
        public QueryResultsMaps() { }

        /// <summary> Creates an instance of QueryResultsMaps class with the specified qualifier.
        /// </summary>
        /// <param name="qualifier">A valid qualifier.</param>
        /// <returns></returns>
        public QueryResultsMaps(string qualifier) : base(qualifier) { }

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
            ap_PrimaryTable = "";
            AB_DataMapsDictionary mapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);


            return mapsDictionary.am_ToDictionary();
        }
    }
}

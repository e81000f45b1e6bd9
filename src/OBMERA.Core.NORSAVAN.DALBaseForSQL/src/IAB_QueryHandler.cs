using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    public interface IAB_QueryHandler
    {
        //Comments: ExecuteDelete
        //Description:
        /*Delete data based on the passed in query.  Validation of the query should be done before calling this.*/
        AB_QueryReturnArgs am_ExecuteDelete(AB_Query Query);

        //Comments: ExecuteInsert
        //Description:
        /*Insert a record based on the passed in query.  Validation of the query should be done before calling this.*/
        AB_QueryReturnArgs am_ExecuteInsert(AB_Query Query);

        //Comments: ExecuteQuery
        //Description:
        /*Runs a query and returns the results*/
        AB_QueryReturnArgs am_ExecuteQuery(AB_Query Query, Dictionary<string, AB_DataSourcePropertyReference> DataMaps, Type TypeofB);

        //Comments: ExecuteSelect
        //Description:
        /*Returns a select callout on the query*/
        AB_QueryReturnArgs am_ExecuteSelect(AB_Query Query, Type TypeofEntity);

        //Comments: ExecuteUpdate
        //Description:
        /*Updates records within the database or data access layer.  Validation should be done on the query prior to running this method*/
        AB_QueryReturnArgs am_ExecuteUpdate(AB_Query Query);

        Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps { get; set; }

    }
}

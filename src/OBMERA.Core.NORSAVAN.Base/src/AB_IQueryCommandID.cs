using System.Linq;

namespace OBMERA.Core.NORSAVAN.Base
{
	/// <summary>
    /// Classes implemeting this interface are informing a caller of "am_SelectService" that they will be 
    /// supplying a implementation for the query command string to use during the execution of the selection process.
    /// 
    /// This implemenation gives them the oportunity to modify the execution string from time to time for those who
    /// need to modify a DB Query based on environmental activity.
    /// 
    /// If the entity object is decorated with this interface, the am_SelectService should evaluate the returned value.
    /// If it contains a non-null, non-empty value, this should be the value uses as the executable query string in the query processing.
    /// 
    /// Note: Order Clauses cannot be supplied via this process.
    /// </summary>
    public interface AB_IQueryCommandID
    {
        /// <summary>
        /// The Command ID is a concatenation of the contents of a DataTypes.Select.ExecutableStatement record type which is a string.
        /// </summary>
        /// <returns>null or the value to use</returns>
        string am_QueryCommandID();
    }
}

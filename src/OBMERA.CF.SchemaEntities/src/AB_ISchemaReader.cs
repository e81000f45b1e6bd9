using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.CF.SchemaEntities
{
    public interface AB_ISchemaReader
    {
        #region server specific routines
        AB_ServerTypes am_GetServerType();
        /// <summary>
        /// Is a database connection already open
        /// </summary>
        bool ap_IsConnected { get; }

        /// <summary>
        /// Get the list of messages from the reader.
        /// </summary>
        IList<string> ap_Messages { get; }
        #endregion

        #region connection related methods
        /// <summary>
        /// Opens a connection to the server for data access.
        /// </summary>
        /// <param name="connectionString">optional argument, needed if changing server connection string for the reader during runtime.</param>
        /// <returns></returns>
        bool am_Connect(string connectionString = null);
        /// <summary>
        /// Closes server connection when it is no longer needed.
        /// </summary>
        void am_Disconnect(bool disposeConnection);
        #endregion

        #region server data related routines

        AB_SchemaTableEntity am_GetTable(string table, string schema);

        /// <summary>
        /// Returns an observable collection of table entities from the hosting database.
        /// </summary>
        /// <param name="type">filtering on table type (Physical, logical, alias, view or all)</param>
        /// <param name="table">search criteria, filters on table name</param>
        /// <returns></returns>
        ObservableCollection<AB_SchemaTableEntity> am_GetTables(string schema, TableType type, string table, SearchTypes collectionSearchType = SearchTypes.Exact, SearchTypes tableSearchType = SearchTypes.Contains);

        /// <summary>
        /// Returns the views for a given table
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        ObservableCollection<AB_SchemaViewEntity> am_GetViews(string table, string schema);

        /// <summary>
        /// Returns a column listing for a given logical table
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        ObservableCollection<AB_SchemaColumnEntity> am_GetColumns(string table, string schema);

        /// <summary>
        /// Returns key list for a given logical file
        /// </summary>
        /// <param name="table">server name for the requesting logical file</param>
        /// <param name="collection">file or collection name for the requesting logical file</param>
        /// <returns></returns>
        ObservableCollection<AB_SchemaKeyEntity> am_GetKeys(string table, string collection, string viewFileName = null);

        /// <summary>
        /// Returns the joins for a given logical file
        /// </summary>
        /// <param name="table">server name for the requesting logical file</param>
        /// <param name="schema">schema name for the requesting logical file</param>
        ObservableCollection<AB_SchemaColumnEntity> am_GetJoins(string table, string schema);

        /// <summary>
        /// Returns the complete set of relationships for an entire database
        /// </summary>
        /// <remarks>can be used to generate Entity-relationship diagram (ERD)</remarks>
        ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships();

        #endregion
    }
}

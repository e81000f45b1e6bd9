/*
 * Reads table, column, description and foreign-key metadata from a SQL Server database by querying
 * INFORMATION_SCHEMA views, sys catalog views and extended properties, using one SqlConnection
 * held per instance. The table, column and relationship queries each open the connection through
 * am_Connect, read their rows into schema entities, and close the connection in a finally block,
 * so the connection is open only while a call runs. Failures are not thrown to the caller. They
 * are logged, their messages are appended to ap_Messages, and the method returns whatever it had
 * collected. Views, keys and joins are not supported and throw.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.SchemaDataController;
using OBMERA.CF.SchemaEntities;

namespace OBMERA.CF.SchemaReaderForMSSQL
{
    /// <summary>
    /// Class for for accessing the Schema in a DB's SQLServer system tables
    /// </summary>
    public class AB_MSSQLSchemaReader : AB_ISchemaReader
    {
        #region Private Fields

        /// <summary>
        /// Static, so every instance of the reader writes through the same logger.
        /// </summary>
        private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();
        /// <summary>
        /// Stays null until the first error is recorded; nothing in this class clears it, so
        /// messages from earlier calls accumulate.
        /// </summary>
        private IList<string> _Messages;
        /// <summary>
        /// Reused across calls: after a query it is closed but not disposed, and am_Connect
        /// replaces it whenever it is found not open.
        /// </summary>
        private SqlConnection _Connection;

        #endregion

        public AB_ServerTypes am_GetServerType()
        {
            return AB_ServerTypes.AB_SQLServer;
        }

        bool AB_ISchemaReader.ap_IsConnected
        {
            get
            {
                // False after any of the query methods returns, because each of them closes the
                // connection in its finally block.
                return _Connection != null && _Connection.State == ConnectionState.Open;
            }
        }

        public IList<string> ap_Messages
        {
            get
            {
                // Returns null, not an empty list, when no error has been recorded yet.
                return _Messages;
            }
        }

        private void _AddMessage(string msg)
        {
            // The list is created only when the first message arrives, which is why ap_Messages
            // can be null.
            if (_Messages == null)
            {
                _Messages = new List<string>();
            }

            _Messages.Add(msg);
        }

        /// <summary>
        /// Returns true at once if the held connection is already open, and then ignores
        /// connectionString. Otherwise it disposes whatever object is held and opens a new
        /// connection, using connectionString or, when that is null, the string built from
        /// AB_SchemaDataController. For example, if a caller opens with a custom string, the next
        /// query reuses that open connection and then closes it. Any later query reconnects with
        /// the built string, because the query methods pass no argument.
        /// </summary>
        public bool am_Connect(string connectionString = null)
        {
            if (_Connection == null)
            {
                _Connection = new SqlConnection();
            }
            else
            {
                if (_Connection.State == ConnectionState.Open)
                {
                    return true;
                }
            }

            try
            {
                _Connection.Dispose();
                _Connection = new SqlConnection();
                _Connection.ConnectionString = connectionString ?? _buildConnectionString();
                _Connection.Open();

                return _Connection.State == ConnectionState.Open;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; the false return and the added message are the
                // only signals the caller gets.
                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.AB_Error, "am_ConnectToDB", "Error connecting to DB:  " + ex.ToString());
                _AddMessage(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Builds the SqlClient connection string from the static settings on
        /// AB_SchemaDataController; the Collection value becomes the Initial Catalog.
        /// </summary>
        protected string _buildConnectionString()
        {
            return string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};",
                                  AB_SchemaDataController.DataSource,
                                  AB_SchemaDataController.Collection,
                                  AB_SchemaDataController.UserID,
                                  AB_SchemaDataController.Password);
        }

        /// <summary>
        /// By default this only closes, keeping the SqlConnection object so that am_Connect can
        /// replace it later; pass true to dispose it as well. Errors are logged and recorded rather
        /// than thrown, so the query methods can call it from finally blocks without it throwing.
        /// </summary>
        public void am_Disconnect(bool disposeConnection = false)
        {
            try
            {
                if (_Connection != null)
                {
                    if (_Connection.State == ConnectionState.Open)
                    {
                        _Connection.Close();
                    }

                    if (disposeConnection)
                    {
                        _Connection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.AB_Error, "am_Disconnect", "Error disconnecting from DB:  " + ex.ToString());
                _AddMessage(ex.Message);
            }
        }

        public AB_SchemaTableEntity am_GetTable(string table, string schema)
        {
            // Requests an exact, case-insensitive match on both the table name and the schema. It
            // then picks the first result whose names equal the arguments, ignoring case, and
            // returns null when nothing matches or the query failed.
            return am_GetTables(schema, TableType.AB_TABLE, table, SearchTypes.AB_EXACT, SearchTypes.AB_EXACT).FirstOrDefault(t => string.Equals(t.TableName, table, StringComparison.OrdinalIgnoreCase) && string.Equals(t.TableSchema, schema, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns base tables together with their MS_Description text. The table-name filter runs
        /// in SQL, while the schema filter is applied in memory afterwards, according to
        /// collectionSearchType.
        /// </summary>
        public ObservableCollection<AB_SchemaTableEntity> am_GetTables(string schema, TableType type, string tableName, SearchTypes collectionSearchType = SearchTypes.AB_EXACT, SearchTypes tableSearchType = SearchTypes.AB_CONTAINS)
        {
            ObservableCollection<AB_SchemaTableEntity> data = new ObservableCollection<AB_SchemaTableEntity>();

            if (am_Connect())
            {
                try
                {
                    // Only base tables are selected; the TABLE_TYPE condition excludes views.
                    var commandText = "select TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE from INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE'";

                    // A null or empty tableName adds no name condition, so every base table is
                    // read before the schema filter.
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        if (tableSearchType == SearchTypes.AB_EXACT)
                        {
                            // Both sides are upper-cased (the column here, the parameter when it
                            // is added), so matching ignores case whatever the database collation.
                            // For example, tableName "ord" with AB_CONTAINS sends @tableName =
                            // 'ORD', which matches Orders because UPPER gives ORDERS.
                            commandText = string.Format("{0} AND UPPER(TABLE_NAME) = @tableName", commandText);
                        }
                        else if (tableSearchType == SearchTypes.AB_CONTAINS)
                        {
                            // The wildcards are concatenated in SQL so that the name stays a
                            // parameter; a % or _ inside tableName still acts as a LIKE wildcard.
                            commandText = string.Format("{0} AND UPPER(TABLE_NAME) LIKE '%' + @tableName + '%'", commandText);
                        }
                        else if (tableSearchType == SearchTypes.AB_START_WITH)
                        {
                            commandText = string.Format("{0} AND UPPER(TABLE_NAME) LIKE @tableName + '%'", commandText);
                        }
                        else if (tableSearchType == SearchTypes.AB_END_WITH)
                        {
                            commandText = string.Format("{0} AND UPPER(TABLE_NAME) LIKE '%' + @tableName", commandText);
                        }
                    }

                    var sqlCommand = new SqlCommand
                    {
                        Connection = this._Connection,
                        CommandType = CommandType.Text,
                        CommandText = commandText
                    };

                    // This uses the same test as the filter block above, so a name condition never
                    // lacks its parameter.
                    if (!string.IsNullOrEmpty(tableName))
                    {
                        sqlCommand.Parameters.AddWithValue("@tableName", tableName.ToUpper());
                    }

                    // All table rows are read and this reader is closed before the description
                    // queries run. The connection is shared, and a SqlConnection normally allows
                    // only one open reader at a time.
                    SqlDataReader reader = sqlCommand.ExecuteReader();

                    while (reader.Read())
                    {
                        var entity = new AB_SchemaTableEntity
                        {
                            TableSchema = reader.GetString(0),
                            TableName = reader.GetString(1)
                        };

                        data.Add(entity);
                    }

                    reader.Close();
                    reader.Dispose();

                    //Fix up comments
                    foreach (var entity in data)
                    {
                        // Runs one extra query per table, asking fn_listextendedproperty for the
                        // properties on that schema-level table and keeping only MS_Description.
                        var descriptionCommand = new SqlCommand
                        {
                            Connection = this._Connection,
                            CommandText = @"SELECT value FROM fn_listextendedproperty (NULL, 'schema', @schemaName, 'table', @tableName, null, null) where name = 'MS_Description'",
                            Parameters =
                            {
                                new SqlParameter("@schemaName", entity.TableSchema),
                                new SqlParameter("@tableName", entity.TableName)
                            }
                        };

                        reader = descriptionCommand.ExecuteReader();

                        // A table without a description keeps LongComment unset, and only the
                        // first returned row is used.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                entity.LongComment = reader.GetString(0);
                            }
                        }

                        reader.Close();
                        reader.Dispose();
                        descriptionCommand.Dispose(); 
                    }

                    // The schema filter is applied here, ignoring case. For example, schema "db"
                    // with AB_START_WITH keeps tables in dbo. A search type outside these four
                    // falls past the switch, and the unfiltered list is returned at the end.
                    switch (collectionSearchType)
                    {
                        case SearchTypes.AB_EXACT:
                            return data.Where(entity => entity.TableSchema.Equals(schema, StringComparison.OrdinalIgnoreCase)).am_ToObservable();
                        case SearchTypes.AB_CONTAINS:
                            return data.Where(entity => entity.TableSchema.ToUpper().Contains(schema.ToUpper())).am_ToObservable();
                        case SearchTypes.AB_START_WITH:
                            return data.Where(entity => entity.TableSchema.ToUpper().StartsWith(schema.ToUpper())).am_ToObservable();
                        case SearchTypes.AB_END_WITH:
                            return data.Where(entity => entity.TableSchema.ToUpper().EndsWith(schema.ToUpper())).am_ToObservable();
                    }
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and recorded, and the tables gathered so far
                    // are returned without the schema filter.
                    _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.AB_Error, "am_GetColumns", "Error getting columns for " + schema + "." + tableName + "  Details: " + ex.ToString());
                    _AddMessage("Error Retrieving Columns: " + ex.Message);
                }
                finally
                {
                    // Runs on success and on failure, including after the returns inside the
                    // switch, so the connection is closed before the caller sees the result.
                    this.am_Disconnect();
                }
            }

            return data;
        }

        /// <summary>
        /// Reads every column of one table in a single query, with description, data type,
        /// precision, scale and flags. Table and schema are compared with plain equality in SQL, so
        /// case sensitivity follows the server's collation.
        /// </summary>
        public ObservableCollection<AB_SchemaColumnEntity> am_GetColumns(string table, string schema)
        {
            var columns = new ObservableCollection<AB_SchemaColumnEntity>();

            if (am_Connect())
            {
                try
                {
                    SqlCommand command = new SqlCommand();
                    command.Connection = this._Connection;
                    // For each column, COLUMNPROPERTY supplies Precision, Scale, AllowsNull,
                    // IsIdentity and IsComputed, and the description comes from the column's
                    // MS_Description extended property. The two LEFT JOINs mark primary-key
                    // membership: IsPrimaryKey is 1 only when the column appears in
                    // KEY_COLUMN_USAGE for the table's PRIMARY KEY constraint. On a table without
                    // a primary key, tableConstraint is null, the key join finds nothing, and
                    // every column gets 0.
                    command.CommandText = "SELECT	insColumns.TABLE_NAME as TableName,\r\n\t\t                            insColumns.COLUMN_NAME as ColumnName,\r\n                                    (SELECT value FROM fn_listextendedproperty (NULL, 'schema', insColumns.TABLE_SCHEMA, 'table', insColumns.TABLE_NAME, 'column', insColumns.COLUMN_NAME) where name = 'MS_Description') as Description,\r\n\t\t                            DATA_TYPE as DataType, \r\n\t\t                            (SELECT COLUMNPROPERTY(OBJECT_ID(insColumns.TABLE_SCHEMA + '.' + insColumns.TABLE_NAME), insColumns.COLUMN_NAME, 'Precision')) as [Length],\r\n\t\t                            (SELECT COLUMNPROPERTY(OBJECT_ID(insColumns.TABLE_SCHEMA + '.' + insColumns.TABLE_NAME), insColumns.COLUMN_NAME, 'Scale')) as Scale,\r\n\t\t                            (SELECT COLUMNPROPERTY(OBJECT_ID(insColumns.TABLE_SCHEMA + '.' + insColumns.TABLE_NAME), insColumns.COLUMN_NAME, 'AllowsNull')) as [AllowsNull],\r\n                                    (SELECT COLUMNPROPERTY(OBJECT_ID(insColumns.TABLE_SCHEMA + '.' + insColumns.TABLE_NAME), insColumns.COLUMN_NAME, 'IsIdentity')) as [IsIdentity],\r\n\t\t                            CASE WHEN keyColumns.ORDINAL_POSITION IS NULL THEN 0 ELSE 1 END as [IsPrimaryKey],\r\n\t\t                            (SELECT COLUMNPROPERTY(OBJECT_ID(insColumns.TABLE_SCHEMA + '.' + insColumns.TABLE_NAME), insColumns.COLUMN_NAME, 'IsComputed')) as [IsComputedColumn]\r\n                                    FROM INFORMATION_SCHEMA.COLUMNS as insColumns\r\n\t\t\t                            LEFT JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS tableConstraint\r\n\t\t\t\t                            ON tableConstraint.CONSTRAINT_TYPE = 'PRIMARY KEY'\r\n\t\t\t\t                            AND insColumns.TABLE_SCHEMA = tableConstraint.TABLE_SCHEMA\r\n\t\t\t\t                            AND insColumns.TABLE_NAME = tableConstraint.TABLE_NAME\r\n\t\t\t                            LEFT JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE keyColumns\r\n\t\t\t\t                            ON insColumns.TABLE_SCHEMA = keyColumns.TABLE_SCHEMA\r\n\t\t\t\t                            AND insColumns.TABLE_NAME = keyColumns.TABLE_NAME\r\n\t\t\t\t                            AND insColumns.COLUMN_NAME = keyColumns.COLUMN_NAME \r\n\t\t\t\t                            AND keyColumns.CONSTRAINT_CATALOG = tableConstraint.CONSTRAINT_CATALOG\r\n\t\t\t\t                            AND keyColumns.CONSTRAINT_SCHEMA = tableConstraint.CONSTRAINT_SCHEMA\r\n\t\t\t\t                            AND keyColumns.CONSTRAINT_NAME = tableConstraint.CONSTRAINT_NAME\r\n\t\t                            WHERE insColumns.TABLE_NAME = @table AND insColumns.TABLE_SCHEMA = @schema";
                    // DBNull keeps the parameter defined, whereas SqlClient treats a parameter
                    // whose value is a C# null as not supplied and the command fails.
                    command.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
                    command.Parameters.AddWithValue("@schema", (object)schema ?? DBNull.Value);

                    SqlDataReader reader = command.ExecuteReader();

                    // Ordinals are resolved once, by the aliases in the query text, so renaming an
                    // alias means changing the matching string here.
                    int nTableNameOrdinal = reader.GetOrdinal("TableName");
                    int nColumnNameOrdinal = reader.GetOrdinal("ColumnName");
                    int nColumnDescriptionOrdinal = reader.GetOrdinal("Description");
                    int nDataTypeOrdinal = reader.GetOrdinal("DataType");
                    int nLengthOrdinal = reader.GetOrdinal("Length");
                    int nScaleOrdinal = reader.GetOrdinal("Scale");
                    int nAllowsNullOrdinal = reader.GetOrdinal("AllowsNull");
                    int nIsIdentityOrdinal = reader.GetOrdinal("IsIdentity");
                    int nIsPrimaryKeyOrdinal = reader.GetOrdinal("IsPrimaryKey");
                    int nIsComputedColumnOrdinal = reader.GetOrdinal("IsComputedColumn");

                    while (reader.Read())
                    {
                        AB_SchemaColumnEntity entity = new AB_SchemaColumnEntity();

                        entity.TableName = reader.am_GetFieldValue<string>(nTableNameOrdinal);
                        entity.ColumnName = reader.am_GetFieldValue<string>(nColumnNameOrdinal);
                        entity.ColumnDescription = reader.am_GetFieldValue<string>(nColumnDescriptionOrdinal);
                        entity.DataType = reader.am_GetFieldValue<string>(nDataTypeOrdinal);
                        // The COLUMNPROPERTY Precision value becomes Length, and on the next line
                        // the Scale value is stored in NumericPrecision.
                        entity.Length = reader.am_GetFieldValue<int>(nLengthOrdinal);
                        entity.NumericPrecision = reader.am_GetFieldValue<int>(nScaleOrdinal);
                        // COLUMNPROPERTY and the CASE expression yield the integers 1 or 0, and
                        // Convert.ToBoolean maps any nonzero value to true.
                        entity.IsNullable = Convert.ToBoolean(reader.am_GetFieldValue<int>(nAllowsNullOrdinal));
                        entity.IsIdentity = Convert.ToBoolean(reader.am_GetFieldValue<int>(nIsIdentityOrdinal));
                        entity.IsPrimaryKey = Convert.ToBoolean(reader.am_GetFieldValue<int>(nIsPrimaryKeyOrdinal));
                        entity.IsComputedColumn = Convert.ToBoolean(reader.am_GetFieldValue<int>(nIsComputedColumnOrdinal));

                        columns.Add(entity);
                    }

                    reader.Close();
                    reader.Dispose();
                }
                catch (Exception ex)
                {
                    // Failures return the columns read before the error, which may be none.
                    _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.AB_Error, "am_GetColumns", "Error getting columns for " + schema + "." + table + "  Details: " + ex.ToString());
                    _AddMessage("Error Retrieving Columns: " + ex.Message);
                }
                finally
                {
                    this.am_Disconnect();
                }
            }

            return columns;
        }

        /// <summary>
        /// Views, keys and joins are not implemented for SQL Server; these three methods throw
        /// NotSupportedException on every call.
        /// </summary>
        public ObservableCollection<AB_SchemaViewEntity> am_GetViews(string table, string schema)
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<AB_SchemaKeyEntity> am_GetKeys(string table, string collection, string viewFileName = null)
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<AB_SchemaColumnEntity> am_GetJoins(string table, string schema)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lists every foreign-key column pair in the database as one entity, so a two-column
        /// foreign key yields two entities with the same ConstraintName. Rows come back ordered by
        /// the referenced table name.
        /// </summary>
        public ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships()
        {
            var data = new ObservableCollection<AB_SchemaRelationshipEntity>();

            if (this.am_Connect())
            {
                try
                {
                    // Columns are read by position below (0 PK_Schema, 1 PK_Table, 2 PK_Column, 3
                    // FK, 4 FK_Schema, 5 FK_Table, 6 FK_Column, 7 RELATIONSHIP_TYPE), so the
                    // select order must stay fixed. The RT subquery classifies each child and
                    // parent table pair. It takes the pair's first foreign key (row_number rid =
                    // 1) and counts how many of its child columns fall in each unique index on the
                    // child table. The pair is '1*1' when some unique index consists entirely of
                    // those columns, and '1*M' otherwise.
                    var commandText = @"SELECT OBJECT_SCHEMA_NAME(pkcol.[object_id]) as PK_Schema, OBJECT_NAME(pkcol.[object_id]) as PK_Table, 
	PK_Column = pkcol.name, 
	FK = fk.name,
OBJECT_SCHEMA_NAME(fkcol.[object_id]) as FK_Schema, OBJECT_NAME(fkcol.[object_id]) as FK_Table,
	FK_Column = fkcol.name,
	RELATIONSHIP_TYPE = RT.RELATIONSHIP_TYPE
FROM sys.foreign_keys AS fk
INNER JOIN sys.foreign_key_columns AS fkc ON fk.[object_id] = fkc.constraint_object_id
INNER JOIN sys.columns AS fkcol ON fkc.parent_object_id = fkcol.[object_id] AND fkc.parent_column_id = fkcol.column_id
INNER JOIN sys.columns AS pkcol ON fkc.referenced_object_id = pkcol.[object_id] AND fkc.referenced_column_id = pkcol.column_id
INNER JOIN (SELECT parent.object_id as PK_Object_ID, OBJECT_SCHEMA_NAME(parent.object_id) as PK_Schema, OBJECT_NAME(parent.object_id) as PK_Table,
child.object_id as FK_Object_ID, OBJECT_SCHEMA_NAME(child.object_id) as FK_Schema, OBJECT_NAME(child.object_id) as FK_Table,
CASE WHEN a.parent_object_id IS NULL THEN '1*M' ELSE '1*1' END AS RELATIONSHIP_TYPE
FROM    ( SELECT DISTINCT
                      parent_object_id ,
                      referenced_object_id
            FROM      sys.foreign_keys
        ) fk
LEFT JOIN ( SELECT DISTINCT
                              fkindexes.parent_object_id ,
                              fkindexes.referenced_object_id
                    FROM      ( SELECT    fk.parent_object_id ,
                                          fk.referenced_object_id ,
                                          ixcolumns.index_id ,
                                          COUNT(*) cindexes
                                FROM      ( SELECT    object_id ,
                                                      parent_object_id ,
                                                      referenced_object_id
                                            FROM      ( SELECT
                                                              row_number() OVER ( PARTITION BY parent_object_id, referenced_object_id ORDER BY object_id ) rid ,
                                                              object_id ,
                                                              parent_object_id ,
                                                              referenced_object_id
                                                        FROM      sys.foreign_keys
                                                      ) fk
                                            WHERE     rid = 1
                                          ) fk
                                JOIN sys.foreign_key_columns fkc ON fkc.constraint_object_id = fk.object_id
                                JOIN sys.index_columns ixcolumns ON ixcolumns.object_id = fkc.parent_object_id AND ixcolumns.column_id = fkc.parent_column_id
                                JOIN sys.indexes ix ON ix.object_id = ixcolumns.object_id AND ix.index_id = ixcolumns.index_id
                                WHERE     ix.is_unique = 1
                                GROUP BY  fk.parent_object_id ,
                                          fk.referenced_object_id ,
                                          ixcolumns.index_id
                              ) fkindexes
                              JOIN ( SELECT   fk.parent_object_id ,
                                              ixcolumns.index_id ,
                                              COUNT(*) cindexestotal
                                     FROM     ( SELECT DISTINCT
                                                            parent_object_id
                                                FROM      sys.foreign_keys
                                              ) fk
                                    JOIN sys.index_columns ixcolumns ON ixcolumns.object_id = fk.parent_object_id
                                    GROUP BY fk.parent_object_id ,
                                            ixcolumns.index_id
                                   ) totalindexes ON totalindexes.parent_object_id = fkindexes.parent_object_id
                                                     AND totalindexes.index_id = fkindexes.index_id 
                    WHERE   cindexestotal - cindexes = 0
                  ) a ON a.parent_object_id = fk.parent_object_id
                 AND a.referenced_object_id = fk.referenced_object_id
                 JOIN sys.tables child ON fk.parent_object_id = child.object_id
                 JOIN sys.tables parent ON fk.referenced_object_id = parent.object_id) as RT 
				 ON RT.PK_Object_ID = pkcol.object_id
				 AND RT.FK_Object_ID = fkcol.object_id
ORDER BY PK_Table";

                    var sqlCommand = new SqlCommand
                    {
                        Connection = this._Connection,
                        CommandType = CommandType.Text,
                        CommandText = commandText
                    };

                    // RT is inner-joined on the table pair and built from sys.tables, so only
                    // foreign keys whose two tables RT returns appear in the results.
                    SqlDataReader reader = sqlCommand.ExecuteReader();

                    while (reader.Read())
                    {
                        var primarySchema = reader.GetString(0);
                        var primaryTable = reader.GetString(1);
                        var foreignSchema = reader.GetString(4);
                        var foreignTable = reader.GetString(5);
                        // For example, a Profile table whose foreign key UserId also has a unique
                        // index on UserId alone gives '1*1', while an Orders table whose
                        // CustomerId is not unique gives '1*M'.
                        var relationshipType = reader.GetString(7);

                        var entity = new AB_SchemaRelationshipEntity
                        {
                            ForeignTable = string.Format("[{0}].[{1}]", foreignSchema, foreignTable),
                            ForeignKeyColumn = reader.GetString(6),
                            PrimaryTable = string.Format("[{0}].[{1}]", primarySchema, primaryTable),
                            PrimarySchema = primarySchema,
                            ForeignSchema = foreignSchema,
                            PrimaryKeyColumn = reader.GetString(2),
                            ConstraintName = reader.GetString(3),
                            RelationshipType = relationshipType == "1*1" ? SchemaRelationshipType.SINGLE_TO_SINGLE : SchemaRelationshipType.SINGLE_TO_MULTIPLE
                        };
                        data.Add(entity);
                    }

                    reader.Close();
                    reader.Dispose();
                }
                catch (Exception ex)
                {
                    var msg = "Error Retrieving Database Relationships: " + ex.Message;
                    // The error is logged and recorded, and relationships read before the failure
                    // are still returned.
                    _Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.AB_Error, "am_GetDatabaseRelationships", "Error getting Database Relationships. Details: " + ex.ToString());
                    _AddMessage(msg);
                }
                finally
                {
                    this.am_Disconnect();
                }
            }

            return data;
        }
    }
}

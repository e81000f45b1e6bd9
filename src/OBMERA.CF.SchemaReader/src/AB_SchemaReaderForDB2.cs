/*
 * Reads schema metadata from DB2 for IBM i through the iDB2 provider: tables from QSYS2.SYSTABLES,
 * columns from SYSCOLUMNS, foreign-key relationships from the SYSIBM catalog views, and views and
 * keys by running CL commands that write outfiles into QTEMP and then querying those outfiles.
 * Each query method opens the single shared _Connection via am_Connect, builds its SQL text by
 * concatenation, maps reader columns by position into schema entities, and closes the connection
 * in a finally block. Errors are not thrown to the caller. They are logged through the static
 * logger and appended to _Messages, which callers read through ap_Messages. For views and keys,
 * the CL command and the follow-up query must run on the same open connection, because QTEMP
 * belongs to the job serving that connection.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OBMERA.CF.SchemaEntities;
using OBMERA.Core.NORSAVAN.Base;
using IBM.Data.DB2.iSeries;

#endregion

namespace OBMERA.CF.SchemaReader
{
    /// <summary>
    /// Reads the Schema for DB2 on IBM i
    /// </summary>
    public class AB_SchemaReaderForDB2 : AB_ISchemaReader
    {
        /// <summary>
        /// One logger shared by all instances. The catch blocks that report errors write the full
        /// exception text here, while the short message goes to _Messages.
        /// </summary>
        private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        #region Private Variables

        /// <summary>
        /// Created lazily by _AddMessage, so ap_Messages returns null until the first message is
        /// added. Messages accumulate across calls and are not cleared by this class.
        /// </summary>
        private IList<String> _Messages;

        #endregion

        #region private DB Fields

        /// <summary>
        /// The one connection every method uses. am_Connect may swap in a new object, and
        /// am_Disconnect can dispose it without clearing the field, so no code should hold on to an
        /// earlier reference.
        /// </summary>
        private iDB2Connection _Connection;

        #endregion

        #region AB_ISchemaReader Members


        public AB_ServerTypes am_GetServerType()
        {
            return AB_ServerTypes.DB2;
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an AB_ISchemaReader
        /// reference. Reports false when no connection exists or its state is anything other than
        /// Open.
        /// </summary>
        bool AB_ISchemaReader.ap_IsConnected
        {
            get { return _Connection != null && _Connection.State == System.Data.ConnectionState.Open; }
        }

        public IList<String> ap_Messages
        {
            get { return _Messages; }
        }

        #region Private Methods

        /// <summary>
        /// Appends to the shared message list, creating the list on first use.
        /// </summary>
        private void _AddMessage(String msg)
        {
            if (_Messages == null)
            {
                _Messages = new List<String>();
            }
            _Messages.Add(msg);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'NEIL
        /// becomes O''NEIL. Null passes through as null, which string concatenation then renders as
        /// nothing.
        /// </summary>
        private static string _EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Matches a name of 1 to 10 characters. The first character must be a letter, $, # or @,
        /// and the rest may also use digits and underscore. For example, MYLIB and $DATA match,
        /// while 1LIB, MY-LIB or an 11-character name do not.
        /// </summary>
        private static readonly Regex _SystemNamePattern = new Regex(@"^[A-Za-z$#@][A-Za-z0-9$#@_]{0,9}$");

        /// <summary>
        /// Guards names that are pasted into CL commands and QTEMP outfile names; null returns
        /// false instead of throwing.
        /// </summary>
        private static bool _IsSystemName(string name)
        {
            return name != null && _SystemNamePattern.IsMatch(name);
        }

        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AB_SchemaReaderForDB2()
        {
        }

        /// <summary>
        /// An already open connection is reused and true is returned at once, which is what lets
        /// am_ExecCommand and the query after it share one session. Otherwise the held object is
        /// disposed (including the one just created on the first call), and a fresh connection is
        /// built from the controller's settings and opened. On failure the method logs, adds the
        /// exception message and returns false, leaving an unopened connection in the field.
        /// </summary>
        public bool am_Connect(string connectionString = null)
        {
            if (_Connection == null)
            {
                _Connection = new iDB2Connection();
            }
            else if (_Connection.State == System.Data.ConnectionState.Open)
            {
                return true;
            }
            try
            {
                _Connection.Dispose();
                _Connection = new iDB2Connection {
                                        ConnectionString = _buildConnectionString()
                                    };
                 _Connection.Open();
                return _Connection.State == System.Data.ConnectionState.Open;
            }
            catch (Exception exp)
            {
                _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_ConnectToDB",
                                    "Error connecting to DB:  " + exp.ToString());
                _AddMessage(exp.Message);
                return false;
            }

        }

        /// <summary>
        /// Builds the provider connection string from the static DataSource, UserID and Password of
        /// AB_SchemaDataController. Default Collection is set to QSYS2, so unqualified names such
        /// as SYSCOLUMNS in am_GetColumns resolve against the QSYS2 catalog.
        /// </summary>
        protected string _buildConnectionString()
        {
            string connectionString = String.Format("Data Source={0};User Id={1};Password={2};Default Collection={3};Connection Timeout={4};", 
                OBMERA.CF.SchemaDataController.AB_SchemaDataController.DataSource,
                OBMERA.CF.SchemaDataController.AB_SchemaDataController.UserID,
                OBMERA.CF.SchemaDataController.AB_SchemaDataController.Password,
                "QSYS2",
                "0");
            return connectionString;
        }


        /// <summary>
        /// Closes the connection only when it is open, and disposes it only when asked. The field
        /// keeps the object either way, and the next am_Connect replaces any connection that is not
        /// open. Errors are logged and recorded rather than thrown.
        /// </summary>
        public void am_Disconnect(bool disposeConnection = false)
        {
            try
            {
                if (_Connection != null)
                {
                    if (_Connection.State == System.Data.ConnectionState.Open)
                    {
                        _Connection.Close();
                    }

                    if (disposeConnection)
                    {
                        _Connection.Dispose();
                    }
                    
                }

            }
            catch (Exception exp)
            {
                _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_Disconnect",
                                    "Error disconnecting from DB:  " + exp);
                _AddMessage(exp.Message);
            }

        }

        /// <summary>
        /// Looks up one physical or temporary table by exact schema and name; views and aliases are
        /// not returned because the type is fixed to Table. The SQL compares upper-cased values, so
        /// the rows are matched again case-insensitively on name and schema. Null comes back when
        /// the schema is empty (am_GetTables then returns null) or when nothing matches.
        /// </summary>
        public AB_SchemaTableEntity am_GetTable(string table, string schema)
        {
            ObservableCollection<AB_SchemaTableEntity> tables = am_GetTables(schema, TableType.Table, table,
                                SearchTypes.Exact, SearchTypes.Exact);
            return tables == null ? null : tables.FirstOrDefault(
                                    t => string.Equals(t.TableName, table, StringComparison.OrdinalIgnoreCase) && string.Equals(t.TableSchema, schema, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets the Tables in the database
        /// </summary>
        /// <returns>Tables</returns>
        public ObservableCollection<AB_SchemaTableEntity> am_GetTables(string collection, TableType type, string tableName, SearchTypes collectionSearchType = SearchTypes.Exact, SearchTypes tableSearchType = SearchTypes.Contains)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            ObservableCollection<AB_SchemaTableEntity> tables = new ObservableCollection<AB_SchemaTableEntity>();
            string sql = "";

            // If the connection cannot be opened, no query runs and the method falls through with
            // an empty list, so the caller still gets the "No Files Found" message.
            if (am_Connect())
            {
                // Clauses are appended in a fixed order: the schema filter ending in " AND ", then
                // the type filter, then " AND " plus the name filter. For collection "mylib"
                // (Exact), type Table and table "cust" (Contains) the text becomes SELECT * FROM
                // QSYS2.SYSTABLES WHERE UPPER(TABLE_SCHEMA) = 'MYLIB' AND  (TABLE_TYPE = 'P' OR
                // TABLE_TYPE = 'T') AND UPPER(TABLE_NAME) LIKE '%CUST%' ORDER BY TABLE_NAME.
                sql = "SELECT * FROM QSYS2.SYSTABLES WHERE";

                //Add Collection
                if (collectionSearchType == SearchTypes.Exact)
                {
                    // An Exact search needs a schema. Without one, the connection is disposed and
                    // null is returned instead of an empty list.
                    if (string.IsNullOrEmpty(collection))
                    {
                        am_Disconnect(true);
                        return null;
                    }
                    else
                        sql += " UPPER(TABLE_SCHEMA) = '" + _EscapeSqlLiteral(collection.ToUpper()) + "' AND ";
                }
                else if (collectionSearchType == SearchTypes.Contains)
                {
                    // For Contains, BeginsWith and EndsWith, an empty collection adds no clause,
                    // so the query spans every schema in SYSTABLES.
                    if (!string.IsNullOrEmpty(collection))
                    {
                        sql += " UPPER(TABLE_SCHEMA) LIKE '%" + _EscapeSqlLiteral(collection.ToUpper()) + "%' AND ";
                    }
                }
                else if (collectionSearchType == SearchTypes.BeginsWith)
                {
                    if (!string.IsNullOrEmpty(collection))
                    {
                        sql += " UPPER(TABLE_SCHEMA) LIKE '" + _EscapeSqlLiteral(collection.ToUpper()) + "%' AND ";
                    }
                }
                else if (collectionSearchType == SearchTypes.EndsWith)
                {
                    if (!string.IsNullOrEmpty(collection))
                    {
                        sql += " UPPER(TABLE_SCHEMA) LIKE '%" + _EscapeSqlLiteral(collection.ToUpper()) + "' AND ";
                    }
                }

                //Add Type
                if (!string.IsNullOrEmpty(type.ToString()))
                {
                    // An enum's ToString never returns an empty string, so this block always runs
                    // and always supplies the clause that follows the schema filter's trailing
                    // AND. Each TableType is translated to the one-letter TABLE_TYPE code stored
                    // in SYSTABLES.
                    string shortTablePlusViewISeriesType = "";

                    switch (type)
                    {
                        case TableType.Alias:
                            shortTablePlusViewISeriesType = "A";
                            break;
                        case TableType.LogicalView:
                            shortTablePlusViewISeriesType = "L";
                            break;
                        case TableType.Queue:
                                shortTablePlusViewISeriesType = "Q";
                            break;
                        case TableType.Table:
                            shortTablePlusViewISeriesType = "P";
                            break;
                        case TableType.TemporaryTable:
                            shortTablePlusViewISeriesType = "T";
                            break;
                        case TableType.View:
                            shortTablePlusViewISeriesType = "V";
                            break;
                    }
                    // Table matches both P and T codes, so temporary tables are included. The
                    // parentheses keep the OR from combining with the surrounding AND conditions.
                    if (type == TableType.Table)
                    {
                        sql += @" (TABLE_TYPE = 'P' OR TABLE_TYPE = 'T')";
                    }
                    else
                    {
                        sql += @" TABLE_TYPE = '" + shortTablePlusViewISeriesType + @"'";
                    }

                }

                //Add Table Name
                if (!string.IsNullOrEmpty(tableName))
                {
                    // The name filter is added only for a non-empty name. Each mode upper-cases
                    // and escapes the name, e.g. BeginsWith with "ord" gives AND UPPER(TABLE_NAME)
                    // LIKE 'ORD%'.
                    if (tableSearchType == SearchTypes.Exact)
                    {
                        sql += " AND UPPER(TABLE_NAME) = '" + _EscapeSqlLiteral(tableName.ToUpper()) + "'";
                    }
                    else if (tableSearchType == SearchTypes.Contains)
                    {
                        sql += " AND UPPER(TABLE_NAME) LIKE '%" + _EscapeSqlLiteral(tableName.ToUpper()) + "%'";
                    }
                    else if (tableSearchType == SearchTypes.BeginsWith)
                    {
                        sql += " AND UPPER(TABLE_NAME) LIKE '" + _EscapeSqlLiteral(tableName.ToUpper()) + "%'";
                    }
                    else if (tableSearchType == SearchTypes.EndsWith)
                    {
                        sql += " AND UPPER(TABLE_NAME) LIKE '%" + _EscapeSqlLiteral(tableName.ToUpper()) + "'";

                    }
                }
                sql += " ORDER BY TABLE_NAME";


                try
                {
                        using(iDB2Command command = new iDB2Command(sql, _Connection))
                        {
                            using(iDB2DataReader reader = command.ExecuteReader())
                            {
                                if(reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        AB_SchemaTableEntity table = new AB_SchemaTableEntity();
                                        // Values are read by ordinal from SELECT *: 0 is the name,
                                        // 1 the owner, 2 the type code, 3 the column count, 5 the
                                        // text, 6 the long comment and 7 the schema. This mapping
                                        // depends on the catalog's column order.
                                        table.TableName = reader.GetString(0);
                                        table.TableOwner = reader.GetString(1);

                                        //Get type
                                        string typeShortCode = reader.GetString(2);
                                        // Turns the one-letter code back into the TableType name,
                                        // the reverse of the filter mapping above. A code not
                                        // listed here leaves TableType unset.
                                        switch (typeShortCode)
                                        {
                                            case "A":
                                                table.TableType = TableType.Alias.ToString();
                                                break;
                                            case "L":
                                                table.TableType = TableType.LogicalView.ToString();
                                                break;
                                            case "Q":
                                                table.TableType = TableType.Queue.ToString();
                                                break;
                                            case "P":
                                                table.TableType = TableType.Table.ToString();
                                                break;
                                            case "T":
                                                table.TableType = TableType.TemporaryTable.ToString();
                                                break;
                                            case "V":
                                                table.TableType = TableType.View.ToString();
                                                break;
                                        }

                                        table.ColumnCount = reader.GetInt32(3);

                                        try
                                        {
                                            if (!reader.IsDBNull(5))
                                                table.TableText = reader.GetString(5).Trim();
                                        }
                                        catch (Exception)
                                        {
                                            //The database had invalid characters in the Table Info
                                        }

                                        if (!reader.IsDBNull(6))
                                            table.LongComment = reader.GetString(6);

                                        if (!reader.IsDBNull(7))
                                            table.TableSchema = reader.GetString(7);
                                  
                                            // Every row read is added, even when the type code was
                                            // not recognised or the schema column was null.
                                            tables.Add(table);

                                    }
                                }
                                reader.Close();
                            }
                        }


                }
                catch (Exception exp)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetTables",
                                        "Error Getting Tables:  " + exp);
                    _AddMessage("Error Retrieving Files: " + exp.Message);
                }
                finally
                {
                    // Disposes the connection rather than just closing it, so the next call builds
                    // a new one.
                    am_Disconnect(true);
                }
            }

            // Runs whether or not the query succeeded, so after an error the caller may see both
            // the error message and this one.
            if (tables.Count == 0)
            {
                _AddMessage("No Files Found, is this a valid Collection/Library?");
               
            }
            else
            {
                _AddMessage("Selected " + tables.Count + " files.");
            }


            sw.Stop();
            return tables;
        }

        /// <summary>
        /// Dynamic way to get the VIEWS for a physical file
        /// </summary>
        /// <param name="physicalFile"></param>
        /// <param name="collection"></param>
        /// <returns></returns>
        public ObservableCollection<AB_SchemaViewEntity> am_GetViews(string physicalFile, string collection)
        {

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // collection must not be null, because it is upper-cased before any check.
            // physicalFile is not upper-cased.
            collection = collection.ToUpper();

            // Both names go into a CL command and a QTEMP outfile name, so they must be valid
            // system names. Otherwise an empty list is returned without connecting.
            if (!_IsSystemName(physicalFile) || !_IsSystemName(collection))
            {
                _AddMessage("Invalid file or library name: " + collection + "/" + physicalFile);
                return new ObservableCollection<AB_SchemaViewEntity>();
            }

            // For library MYLIB and file CUSTMAST, the command becomes DSPDBR FILE(MYLIB/CUSTMAST)
            // OUTPUT(*OUTFILE) OUTFILE(QTEMP/CUSTMAST), which writes the file's database relations
            // into a same-named outfile in QTEMP. It runs with disconnect set to false, so the
            // connection stays open and am_Connect's early return lets the query below read that
            // outfile in the same job. A failed command is only recorded, and the query still
            // runs.
            string fileNameAndLib = collection + @"/" + physicalFile;

            //Run IBMi Command to Get View for file
            am_ExecCommand(@"DSPDBR FILE(" + fileNameAndLib + @") OUTPUT(*OUTFILE) OUTFILE(QTEMP/" + physicalFile + @")", false);

            ObservableCollection<AB_SchemaViewEntity> views = new ObservableCollection<AB_SchemaViewEntity>();

            //Get View Output from file results
            if (am_Connect())
            {
                try
                {
                        // Joins each relation row to SYSTABLES on the dependent file and library
                        // to pick up its TABLE_TEXT. The WHERE on TABLE_SCHEMA keeps only rows
                        // whose dependent file was found in the requested library, so dependents
                        // in other libraries or without a catalog row are left out.
                        using(iDB2Command command = new iDB2Command("SELECT WHREFI, WHRELI, WHREMB, WHRFI, WHRLI, WHRMB, WHRTYP, TABLE_TEXT FROM QTEMP." + physicalFile + @" LEFT JOIN QSYS2.SYSTABLES ON WHREFI = TABLE_NAME AND WHRELI = TABLE_SCHEMA" + @" WHERE TABLE_SCHEMA = '" + _EscapeSqlLiteral(collection) + "'" + @" ORDER BY WHREFI", _Connection))
                        {
                            using(iDB2DataReader reader = command.ExecuteReader())
                            {
                                if(reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        // The first seven columns are read without null checks and
                                        // trimmed. Columns 0 to 2 fill the Logical properties, 3
                                        // to 5 the file, library and member, and 6 the relation
                                        // type.
                                        AB_SchemaViewEntity view = new AB_SchemaViewEntity()
                                            {
                                                LogicalFile = reader.GetString(0).Trim(),
                                                LogicalLibrary = reader.GetString(1).Trim(),
                                                LogicalMember = reader.GetString(2).Trim(),
                                                FileName = reader.GetString(3).Trim(),
                                                Library = reader.GetString(4).Trim(),
                                                Member = reader.GetString(5).Trim(),
                                                Type = reader.GetString(6).Trim()
                                            };
                                        if (!reader.IsDBNull(7))
                                        {
                                            view.LogicalDescription = reader.GetString(7);
                                        }
                                           

                                        views.Add(view);

                                    }
                                }
                                reader.Close();
                            }
                        }

                }
                catch (Exception exp)
                {
                    string msg = "Unable to Get Views, make sure user has access to QSYS commands and check iSeries Job Log. Error: " + exp.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetViews",
                                        "Error Getting Views from DB:  " + msg+ "  Details: " + exp);
                    _AddMessage(msg);
                }
                finally
                {
                    am_Disconnect(true);
                }
            }

            sw.Stop();

            return views;

        }

        /// <summary>
        /// Gets the Columns in the Table
        /// </summary>
        /// <param name="fileName">Table to get the Columns of</param>
        /// <param name="collection">Library holding the Table</param>
        /// <returns>Columns in the Table</returns>
        public ObservableCollection<AB_SchemaColumnEntity> am_GetColumns(string fileName, string collection)
        {

            Stopwatch sw = new Stopwatch();
            sw.Start();

            // collection must not be null. Only the library is upper-cased; fileName is compared
            // exactly as given, so it must match the case of the stored table name.
            collection = collection.ToUpper();

            ObservableCollection<AB_SchemaColumnEntity> columns = new ObservableCollection<AB_SchemaColumnEntity>();

            string sql = "";

            // If the connection fails, an empty list is returned with no message beyond the one
            // am_Connect adds.
            if (am_Connect())
            {
                // SYSCOLUMNS is unqualified and resolves through the QSYS2 default collection set
                // in _buildConnectionString. Rows are ordered by ordinal position, so the list
                // follows the table's column order.
                sql = @"SELECT COLUMN_NAME, TABLE_NAME, ORDINAL_POSITION, DATA_TYPE, LENGTH, NUMERIC_SCALE, COLUMN_TEXT, NULLS FROM " +
                        "SYSCOLUMNS WHERE Table_Name = '" + _EscapeSqlLiteral(fileName) + @"' AND Table_Schema='" + _EscapeSqlLiteral(collection) + @"' ORDER BY ORDINAL_POSITION"; //base columns

                try
                {
                        using(iDB2Command command = new iDB2Command(sql, _Connection))
                        {
                            using(iDB2DataReader reader = command.ExecuteReader())
                            {
                                if(reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        // Columns 0 to 3 are read without null checks; the other
                                        // four are optional. NUMERIC_SCALE is stored in
                                        // NumericPrecision. A NULLS value of "Y" sets IsNullable
                                        // to true and any other value sets it to false, while a
                                        // database null leaves it unset.
                                        AB_SchemaColumnEntity column = new AB_SchemaColumnEntity {
                                                                           ColumnName = reader.GetString(0).Trim(),
                                                                           TableName = reader.GetString(1).Trim(),
                                                                           OrdinalPosition = reader.GetInt32(2),
                                                                           DataType = reader.GetString(3).Trim(),
                                                                       };

                                        if (!reader.IsDBNull(4))
                                            column.Length = reader.GetInt32(4);

                                        if (!reader.IsDBNull(5))
                                            column.NumericPrecision = reader.GetInt32(5);

                                        if (!reader.IsDBNull(6))
                                            column.ColumnDescription = reader.GetString(6);

                                        if (!reader.IsDBNull(7))
                                            column.IsNullable = reader.GetString(7) == @"Y";

                                        columns.Add(column);
                                    }
                                }
                                reader.Close();
                            }

                        }
                   
                }
                catch (Exception exp)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetColumns",
                                        "Error getting columns for " + collection + "." + fileName + "  Details: " + exp);
                    _AddMessage("Error Retrieving Columns: " + exp.Message);
                }
                finally
                {
                    // Closes without disposing, so the object stays in the field until the next
                    // am_Connect replaces it.
                    am_Disconnect();
                }

            }

            sw.Stop();

            return columns;
        }

        /// <summary>
        /// Dynamic Way to get the Keys for a given physical file
        /// </summary>
        public ObservableCollection<AB_SchemaKeyEntity> am_GetKeys(string file, string collection, string viewFileName = null)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // collection must not be null, because it is upper-cased before validation.
            collection = collection.ToUpper();

            // The file name may have at most 9 characters because a C is appended to form the
            // QTEMP outfile name, which must itself fit 10 characters. For example, CUSTMAST gives
            // CUSTMASTC, while a 10-character name would give 11. Invalid names return null here,
            // not an empty list.
            if (file == null || file.Length > 9 || !_IsSystemName(file) || !_IsSystemName(collection))
            {
                _AddMessage("Invalid file or library name: " + collection + "/" + file);
                return null;
            }

            string fileNameAndLib = collection + @"/" + file;

            //Run IBMi Command to Get the Keys (access paths) for the file
            am_ExecCommand(@"DSPFD FILE(" + fileNameAndLib + @") TYPE(*ACCPTH) OUTPUT(*OUTFILE) OUTFILE(QTEMP/" + file + @"C)", false);
            
            ObservableCollection<AB_SchemaKeyEntity> keys = new ObservableCollection<AB_SchemaKeyEntity>();

            // Each key field of the access path is joined to SYSCOLUMNS by its system column name
            // and library, to get the heading, type, length, scale and long SQL column name. The
            // WHERE limits the rows to the requested table and library, so key fields with no
            // matching catalog row are dropped. Rows are ordered by APKEYN.
            string sql = "SELECT APKEYF, APKSEQ, APKEYN, APFILE, APLIB, APFTYP, COLUMN_HEADING, DATA_TYPE, LENGTH, NUMERIC_SCALE, COLUMN_NAME FROM QTEMP."+file+"C ";
            sql += @"LEFT JOIN QSYS2.SYSCOLUMNS ON APKEYF = SYSTEM_COLUMN_NAME AND APLIB = TABLE_SCHEMA" + @" WHERE TABLE_NAME = '" + _EscapeSqlLiteral(file.ToUpper()) + @"' AND TABLE_SCHEMA = '" + _EscapeSqlLiteral(collection) + @"' ";
            sql += "ORDER BY APKEYN";

            if (am_Connect())
            {
                try
                {
                        using (iDB2Command command = new iDB2Command(sql, _Connection))
                        {
                            using (iDB2DataReader reader = command.ExecuteReader())
                            {
                                if(reader.HasRows)
                                {
                                    while (reader.Read())
                                    {
                                        // Columns 0 to 5 are required and 6 to 10 optional.
                                        // COLUMN_HEADING goes to Description, NUMERIC_SCALE to
                                        // NumericPrecision, and the long COLUMN_NAME to
                                        // ColumnAlias.
                                        AB_SchemaKeyEntity key = new AB_SchemaKeyEntity(){
                                                                                             KeyFieldName = reader.GetString(0).Trim(),
                                                                                             KeySequence = reader.GetString(1).Trim(),
                                                                                             KeyPosition = reader.GetInt32(2),
                                                                                             File = reader.GetString(3).Trim(),
                                                                                             Library = reader.GetString(4).Trim(),
                                                                                             FileType = reader.GetString(5).Trim()
                                                                                         };

                                        if (!reader.IsDBNull(6))
                                        {
                                            key.Description = reader.GetString(6).Trim();   
                                        }

                                        if (!reader.IsDBNull(7))
                                        {
                                            key.DataType = reader.GetString(7).Trim();
                                        }


                                        if (!reader.IsDBNull(8))
                                        {
                                            key.Length = reader.GetInt32(8);
                                        }

                                        if (!reader.IsDBNull(9))
                                        {
                                            key.NumericPrecision = reader.GetInt32(9);
                                        }


                                        if (!reader.IsDBNull(10) )
                                        {
                                            key.ColumnAlias = reader.GetString(10);
                                        }
                                   
                                        keys.Add(key);
                                    }
                                }
                                reader.Close();
                            }
                        }

                }
                catch (Exception exp)
                {
                    string msg = "Unable to Get Access Paths (keys), make sure user has access to QSYS commands and check iSeries Job Log. Error: " + exp.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetKeys",
                                        "Error getting keys for " + collection + "." + file + "  Details: " + msg + "  " + exp);
                    _AddMessage(msg);
                    // A query error returns null instead of a list. The finally block still runs
                    // after this close, and the second am_Disconnect does nothing because the
                    // connection is no longer open.
                    am_Disconnect();
                    return null;
                }
                finally
                {
                    am_Disconnect();
                }
                
            }

            sw.Stop();

            return keys;
        }

        public ObservableCollection<AB_SchemaColumnEntity> am_GetJoins(string table, string schema)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the Database Relationships between the Tables 
        /// Based on the Primary Table and Foreign Table relationship
        /// </summary>
        /// <returns>All Database Tables Relationships</returns>
        public ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships()
        {
            ObservableCollection<AB_SchemaRelationshipEntity> relationships = new ObservableCollection<AB_SchemaRelationshipEntity>();

            string sql = "";

            // Returns an empty list when the connection cannot be opened. No schema filter is
            // applied, so relationships from every schema in the catalog views are returned.
            if (am_Connect())
            {
                // Produces one row per foreign-key column pair. PK_FKTable and PK_PKTable show
                // whether the foreign and referenced columns each belong to their own table's
                // primary key, and the two COUNTER subqueries count each table's primary-key
                // columns. A pair is labelled 1*1 only when both columns are key columns and both
                // tables have single-column keys. For example, ORDERS.CUSTID referencing
                // CUSTOMER.ID, where ORDERS is keyed on ORDERID, is 1*M.
                sql = @"SELECT PKTABLE_SCHEM, PKTABLE_NAME, PKCOLUMN_NAME, FKTABLE_SCHEM, FKTABLE_NAME, FKCOLUMN_NAME, FK_NAME, CASE WHEN PK_PKTable.COLUMN_NAME IS NOT NULL AND 
                      PK_FKTable.COLUMN_NAME IS NOT NULL AND PKTable_PKCount.COUNTER = 1 AND FKTable_PKCount.COUNTER = 1 THEN '1*1' ELSE '1*M' END AS RELATIONSHIP_TYPE
                      FROM SYSIBM.SQLFOREIGNKEYS as FK
                      LEFT OUTER JOIN SYSIBM.SQLPRIMARYKEYS as PK_FKTable on FK.FKTABLE_SCHEM = PK_FKTable.TABLE_SCHEM AND FK.FKTABLE_NAME = PK_FKTable.TABLE_NAME AND FK.FKCOLUMN_NAME = PK_FKTable.COLUMN_NAME
                      LEFT OUTER JOIN SYSIBM.SQLPRIMARYKEYS as PK_PKTable on FK.PKTABLE_SCHEM = PK_PKTable.TABLE_SCHEM AND FK.PKTABLE_NAME = PK_PKTable.TABLE_NAME AND FK.PKCOLUMN_NAME = PK_PKTable.COLUMN_NAME
                      LEFT OUTER JOIN (SELECT TABLE_SCHEM, TABLE_NAME, COUNT(*) as COUNTER
                      FROM SYSIBM.SQLPRIMARYKEYS
                      GROUP BY TABLE_SCHEM, TABLE_NAME)
                      as PKTable_PKCount ON FK.PKTABLE_SCHEM = PKTable_PKCount.TABLE_SCHEM AND FK.PKTABLE_NAME = PKTable_PKCount.TABLE_NAME
        LEFT OUTER JOIN (SELECT TABLE_SCHEM, TABLE_NAME, COUNT(*) as COUNTER 
                      FROM SYSIBM.SQLPRIMARYKEYS
                      GROUP BY TABLE_SCHEM, TABLE_NAME)
                      as FKTable_PKCount ON FK.FKTABLE_SCHEM = FKTable_PKCount.TABLE_SCHEM AND FK.FKTABLE_NAME = FKTable_PKCount.TABLE_NAME";

                try
                {
                    using (iDB2Command command = new iDB2Command(sql, _Connection))
                    {
                        // A sixty-second limit applies to this command only; the query joins the
                        // primary-key catalog four times.
                        command.CommandTimeout = 60;
                        using (iDB2DataReader reader = command.ExecuteReader())
                        {
                            if(reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    AB_SchemaRelationshipEntity relationship = new AB_SchemaRelationshipEntity
                                        {
                                            PrimarySchema = reader.GetString(0).Trim(),
                                            PrimaryTable = reader.GetString(1).Trim(),
                                            PrimaryKeyColumn = reader.GetString(2).Trim(),
                                            ForeignSchema = reader.GetString(3).Trim(),
                                            ForeignTable = reader.GetString(4).Trim(),
                                            ForeignKeyColumn = reader.GetString(5).Trim(),
                                            ConstraintName = reader.GetString(6).Trim()
                                        };

                                    var rType = reader.GetString(7).Trim();

                                    // Any value other than 1*1 maps to OneToMany.
                                    relationship.RelationshipType = rType == "1*1"
                                                                ? SchemaRelationshipType.OneToOne
                                                                : SchemaRelationshipType.OneToMany;

                                    relationships.Add(relationship);
                                }
                            }
                            reader.Close();
                        }

                    }

                }
                catch (Exception exp)
                {
                    String msg = "Error Retrieving Database Relationships: " + exp.Message;
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_GetDatabaseRelationships", 
                        "Error getting Database Relationships. Details: " + exp);
                    _AddMessage(msg);
                }
                finally
                {
                    am_Disconnect();
                }
            }
            return relationships;
        }

        /// <summary>
        /// Executes a generic IBMi command
        /// Command Strings should be passed in without the leading character(s) and 
        /// with valid IBMi CL parameter/value pairs
        /// 
        /// Examples:
        ///   "DSPDBR FILE(YOURLIB/YOURTABLE) OUTPUT(*OUTFILE) OUTFILE(QTEMP/YOURTABLE)"
        ///   "DSPFD FILE(YOURLIB/YOURTABLE) TYPE(*ACCPTH) OUTPUT(*OUTFILE) OUTFILE(QTEMP/YOURTABLEC)"
        /// </summary>
        /// <param name="command"></param>
        /// <param name="disconnect"></param>
        public void am_ExecCommand(string command, bool disconnect)
        {
            //command syntax:
            //CALL PGM(QSYS/QCMDEXC) PARM('command goes here' 0000000098.00000)
            string length = command.Length.ToString().PadLeft(10, '0') + @".00000";

            //Build Command String
            string sql = "CALL QSYS.QCMDEXC('" + _EscapeSqlLiteral(command) + @"', " + length + @")";


            // The command text goes to QCMDEXC as a quoted literal, with its length formatted as a
            // 10-digit integer plus .00000; a 98-character command gives 0000000098.00000. The
            // length is taken before quotes are doubled, and the doubled quotes collapse back
            // inside the literal, so it equals what QCMDEXC receives. If the connection cannot be
            // opened, nothing runs and only am_Connect's message is recorded.
            if (am_Connect())
            {
                using (iDB2Command cmd = new iDB2Command(sql, _Connection))
                {
                    try
                    {
                        // Errors are logged and recorded but not rethrown, so callers such as
                        // am_GetViews and am_GetKeys go on to their query either way.
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception exp)
                    {
                        string msg = "Error running iseries Command: " + exp.Message;
                        _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "am_ExecCommand",
                                            "Error executing command against DB2: " + exp);
                        _AddMessage(msg);
                    }
                    finally
                    {
                        // With disconnect set to false, the connection stays open for the caller's
                        // next query, which must run in the same job to see the QTEMP output.
                        if (disconnect)
                        {
                            am_Disconnect();
                        }
                    }
                }

            }
        }

        #endregion

    }
} 

/*
 * Reads table and column metadata from the DB2 for z/OS catalog tables SYSIBM.SYSTABLES and
 * SYSIBM.SYSCOLUMNS and maps each row into schema entities. Each query method calls am_Connect,
 * which builds a fresh connection from static values on AB_SchemaDataController, runs a
 * positional-parameter query, loads the rows into a DataTable and closes the connection in a
 * finally block. Errors are logged and turned into text in a lazily created message list, which
 * callers read through ap_Messages. The list is never cleared, so messages pile up across calls.
 * Views, keys and joins throw NotSupportedException, and relationships come back as an empty
 * collection.
 */
using IBM.Data.DB2;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaDataController;
using System.Diagnostics;
using System.Linq;

namespace OBMERA.CF.SchemaReaderForzOSDB2
{
    /// <summary>
    /// Implements AB_ISchemaReader for DB2 on z/OS. One instance keeps a single connection field
    /// that every query method opens and closes again.
    /// </summary>
    public class AB_SchemaReaderForzOSDB2 : AB_ISchemaReader
    {
        /// <summary>
        /// An Instance Variable to hold the DatabaseConnection
        /// </summary>
        private DB2Connection _Connection;

        /// <summary>
        /// Static, so all instances share one logger.
        /// </summary>
        private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        #region Interface AB_ISchemaReader
        /// <summary>
        /// Method to retrieve the value of am_GetServerType
        /// </summary>
        /// <returns>AB_ServerTypes is the value for am_GetServerType</returns>
        public AB_ServerTypes am_GetServerType()
        {
            return AB_ServerTypes.DB2zOS;
        }

        /* Instance variable for ap_IsConnected */
        bool AB_ISchemaReader.ap_IsConnected
        {
            get
            {
                // True only when a connection object exists and is Open. Because this is an
                // explicit interface implementation, it can only be reached through an
                // AB_ISchemaReader reference.
                return _Connection != null && _Connection.State == ConnectionState.Open ? true : false;
            }
        }

        /// <summary>
        /// Instance variable to hold value of ap_Messages
        /// </summary>
        private IList<string> _Messages;

        /* Instance variable for  ap_Messages */
        public IList<string> ap_Messages
        {
            get
            {
                // Returns null until _AddMessage has run at least once.
                return _Messages;
            }
        }
        #endregion

        #region File Specific Methods
        /// <summary>
        /// Method to add a Message to the list of Messages
        /// </summary>
        /// <param name="msg"></param>
        private void _AddMessage(string msg)
        {
            // The list is created on first use and never cleared here, so messages from earlier
            // calls stay in it.
            if (_Messages == null)
            {
                _Messages = new List<string>();
            }

            _Messages.Add(msg);
        }
        #endregion

        public AB_SchemaReaderForzOSDB2()
        {
        }

        /// <summary>
        /// Method to connect to zOS DB2
        /// </summary>
        /// <param name="connectionString">This is an Optional parameter</param>
        /// <returns>A boolean to indicate if Connection was successful or Not</returns>
        public bool am_Connect(string connectionString = null)
        {
            // A connection that is already open is reused as it is. In every other case the method
            // falls through and builds a new connection.
            if (_Connection == null)
            {
                _Connection = new DB2Connection();
            }
            else if (_Connection != null && _Connection.State == ConnectionState.Open)
            {
                return true; // Already Connected
            }

            try
            {
                // Disposes the old connection, whether it is closed or newly created, and replaces
                // it. A connection closed by am_Disconnect is therefore never reopened, only
                // recreated with the controller-built string.
                _Connection.Dispose();
                _Connection = new DB2Connection
                {
                    ConnectionString = _buildConnectionString()
                };

                _Connection.Open();

                // Open either throws or returns. This check still returns false if the state ended
                // up as anything other than Open.
                if (_Connection.State != ConnectionState.Open)
                {
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                // Failures never propagate. They are logged, recorded as a message, and reported
                // as false.
                _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.ERROR, "am_ConnectToDB", "Error connecting to DB:  " + ex.ToString());
                _AddMessage(ex.Message);
                return false;
            }
        }

        protected string _buildConnectionString()
        {
            // Server, database and credentials come from static properties on
            // AB_SchemaDataController, which must be set before any query runs.
            // CurrentSchema=SYSIBM makes the catalog schema the default.
            string connectionString = string.Format("Server={0};Database={1};UserID={2};Password={3};CurrentSchema=SYSIBM;",
                AB_SchemaDataController.DataSource,
                AB_SchemaDataController.Database,
                AB_SchemaDataController.UserID,
                AB_SchemaDataController.Password);

            return connectionString;
        }

        /// <summary>
        /// Method to cleanup and disconnect from the data source/ database
        /// </summary>
        /// <param name="disposeConnection"> Optional Parameter </param>
        public void am_Disconnect(bool disposeConnection = false)
        {
            // Closes only an open connection and disposes only on request. Any exception is logged
            // and swallowed.
            try
            {
                if (_Connection != null)
                {
                    if (_Connection.State == ConnectionState.Open)
                    {
                        _Connection.Close();
                    }

                    // When disposeConnection is false, the closed object is kept, and the next
                    // am_Connect disposes and replaces it anyway.
                    if (disposeConnection)
                    {
                        _Connection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.ERROR, "am_Disconnect", "Error disconnecting from zOS DB2:  " + ex.ToString());
            }            
        }

        public AB_SchemaTableEntity am_GetTable (string table, string schema)
        {
            // Asks for tables and views whose creator and name equal the arguments, which the
            // query compares in uppercase. It then re-checks both values in memory without regard
            // to case. The result is null if schema is empty (am_GetTables returns null) or if
            // nothing matches.
            return am_GetTables(schema, TableType.TABLEVIEW, table, SearchTypes.Equals, SearchTypes.Equals)?.FirstOrDefault(t => string.Equals(t.TableName, table, StringComparison.OrdinalIgnoreCase) && string.Equals(t.TableSchema, schema, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Builds a WHERE clause from optional filters. For example, Collection "hr" with Equals,
        /// Type TABLE and TableName "emp" with Contains gives "UPPER(CREATOR) = ? AND TYPE = 'A'
        /// AND UPPER(NAME) LIKE ? ORDER BY NAME" with parameters "HR" and "%EMP%". If the
        /// connection fails, the result is an empty collection.
        /// </summary>
        public ObservableCollection<AB_SchemaTableEntity> am_GetTables(
            string Collection,
            TableType Type,
            string TableName,                    
            SearchTypes CollectionSearchType = SearchTypes.Equals,
            SearchTypes TableSearchType = SearchTypes.Contains)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            ObservableCollection<AB_SchemaTableEntity> List = new ObservableCollection<AB_SchemaTableEntity>();

            string v_Query = string.Empty;
            List<string> v_Parameters = new List<string>();

            if (am_Connect())
            {
                v_Query = "SELECT * FROM SYSIBM.SYSTABLES WHERE";

                // Equals needs a collection: an empty one disposes the connection and returns
                // null. The other search types leave out the creator filter when the collection is
                // empty. Each creator clause ends in " AND " because a type condition follows it.
                if (CollectionSearchType == SearchTypes.Equals)
                {
                    if (string.IsNullOrEmpty(Collection))
                    {
                        am_Disconnect(true);
                        return null;
                    }

                    v_Query = v_Query + " UPPER(CREATOR) = ? AND ";
                    v_Parameters.Add(Collection.ToUpper());
                }
                else if (CollectionSearchType == SearchTypes.Contains)
                {
                    if (!string.IsNullOrEmpty(Collection))
                    {
                        v_Query = v_Query + " UPPER(CREATOR) LIKE ? AND ";
                        v_Parameters.Add("%" + Collection.ToUpper() + "%");
                    }
                }
                else if (CollectionSearchType == SearchTypes.StartsWith)
                {
                    if (!string.IsNullOrEmpty(Collection))
                    {
                        v_Query = v_Query + " UPPER(CREATOR) LIKE ? AND ";
                        v_Parameters.Add(Collection.ToUpper() + "%");
                    }
                }
                else if (CollectionSearchType == SearchTypes.EndsWith)
                {
                    if (!string.IsNullOrEmpty(Collection))
                    {
                        v_Query = v_Query + " UPPER(CREATOR) LIKE ? AND ";
                        v_Parameters.Add("%" + Collection.ToUpper());
                    }
                }

                // An enum's ToString is never null or empty, so a type condition is always
                // appended. That keeps the trailing " AND " from the creator clause valid.
                if (!string.IsNullOrEmpty(Type.ToString()))
                {
                    string ObjectType = string.Empty;                                    

                    switch (Type)
                    {
                        case TableType.TABLE:
                            ObjectType = "A";
                            break;                                                
                        case TableType.TABLEVIEW:
                        case TableType.TVIEW:
                            ObjectType = "T";
                            break;                        
                        case TableType.VIEW:
                            ObjectType = "V";
                            break;
                    }
                    
                    // TABLEVIEW and TVIEW expand to both base tables ('T') and views ('V'). For
                    // these two types the ObjectType chosen above is not used.
                    if (Type == TableType.TABLEVIEW ||Type == TableType.TVIEW)
                    {
                        v_Query += " (TYPE = 'T' OR TYPE = 'V')";
                    }
                    else
                    {
                        // The type code is joined into the SQL as a literal. It only ever holds
                        // one of the fixed letters chosen by the switch, never caller text.
                        v_Query = v_Query + " TYPE = '" + ObjectType + "'";
                    }
                    
                }

                // Every name condition begins with AND, which relies on the type condition always
                // coming before it.
                if (!string.IsNullOrEmpty(TableName))
                {
                    if (TableSearchType == SearchTypes.Equals)
                    {
                        v_Query = v_Query + " AND UPPER(NAME) = ?";
                        v_Parameters.Add(TableName.ToUpper());
                    }
                    else if (TableSearchType == SearchTypes.Contains)
                    {
                        v_Query = v_Query + " AND UPPER(NAME) LIKE ?";
                        v_Parameters.Add("%" + TableName.ToUpper() + "%");
                    }
                    else if (TableSearchType == SearchTypes.StartsWith)
                    {
                        v_Query = v_Query + " AND UPPER(NAME) LIKE ?";
                        v_Parameters.Add(TableName.ToUpper() + "%");
                    }
                    else if (TableSearchType == SearchTypes.EndsWith)
                    {
                        v_Query = v_Query + " AND UPPER(NAME) LIKE ?";
                        v_Parameters.Add("%" + TableName.ToUpper());
                    }
                }                                

                v_Query += " ORDER BY NAME";

                // Create the DataReader with the Query.
                try
                {
                    DB2Command v_Command = new DB2Command(v_Query, _Connection);
                    foreach (string v_Parameter in v_Parameters)
                    {
                        // Parameters have no names and bind to the '?' markers by position.
                        // v_Parameters must stay in the same order as the markers: creator first,
                        // then name.
                        v_Command.Parameters.Add(new DB2Parameter { Value = v_Parameter });
                    }

                    DB2DataReader reader = v_Command.ExecuteReader();

                    DataTable dt = new DataTable();
                    // Load reads every row into memory, so the reader can be closed before the
                    // rows are mapped.
                    dt.Load(reader);

                    reader.Close();
                    reader.Dispose();
                    
                    foreach (DataRow row in dt.Rows)
                    {
                        AB_SchemaTableEntity v_Entity = new AB_SchemaTableEntity();

                        v_Entity.TableName = row["NAME"].ToString();
                        v_Entity.TableOwner = row["CREATOR"].ToString();

                        // Turns catalog type codes back into enum names: 'T' becomes TVIEW and 'P'
                        // becomes TABLEVIEW. Any code not listed leaves TableType unassigned.
                        switch (row["TYPE"].ToString())
                        {
                            case "A":
                                v_Entity.TableType = TableType.TABLE.ToString();
                                break;
                            case "L":
                                v_Entity.TableType = TableType.ALIAS.ToString();
                                break;
                            case "Q":
                                v_Entity.TableType = TableType.BACKUP.ToString();
                                break;                            
                            case "P":
                                v_Entity.TableType = TableType.TABLEVIEW.ToString();
                                break;
                            case "T":
                                v_Entity.TableType = TableType.TVIEW.ToString();
                                break;
                            case "V":
                                v_Entity.TableType = TableType.VIEW.ToString();
                                break;
                        }

                        // A row whose COLCOUNT cannot be parsed throws into the outer catch. That
                        // stops mapping the remaining rows, but entities already added stay in the
                        // result.
                        v_Entity.ColumnCount = int.Parse(row["COLCOUNT"].ToString());

                        // A blank LABEL falls back to the table name. The empty catch keeps a
                        // failure in this step from dropping the row.
                        try
                        {
                            v_Entity.TableText = row["LABEL"].ToString().Trim();
                            if (string.IsNullOrWhiteSpace(v_Entity.TableText))
                            {
                                v_Entity.TableText = v_Entity.TableName;
                            } 
                        }
                        catch
                        {

                        }
                        
                        v_Entity.LongComment = row["REMARKS"].ToString();
                        // The schema is the same value as the creator.
                        v_Entity.TableSchema = v_Entity.TableOwner;

                        // Add the File to the List
                        List.Add(v_Entity);
                    }
                }
                catch (Exception ex)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.ERROR, "am_GetTables", "Error Getting Tables:  " + ex.ToString());
                    _AddMessage("Error Retrieving Files: " + ex.Message);
                }
                finally
                {
                    // Runs on both success and failure and disposes the connection, so the next
                    // call builds a new one.
                    am_Disconnect(true);
                }
            }

            // List is never null at this point. This message branch also runs when the connection
            // failed, which adds the "No Files Found" hint next to the connection error.
            if (List == null || List.Count == 0)
            {
                _AddMessage("No Files Found, is this a valid Collection/Library?");
            }
            else
            {
                _AddMessage("Selected " + List.Count + " files.");
            }
            
            sw.Stop();
            return List;
        }

        public ObservableCollection<AB_SchemaViewEntity> am_GetViews(string table, string schema)
        {
            // Views are not read by this reader; any call throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads every column of one table, ordered by COLNO. The collection is uppercased before
        /// connecting, so a null collection throws NullReferenceException right away instead of
        /// adding a message. Unlike am_GetTables, the catalog columns are compared directly without
        /// UPPER.
        /// </summary>
        public ObservableCollection<AB_SchemaColumnEntity> am_GetColumns(string filename, string collection)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Uppercase it.
            collection = collection.ToUpper();

            ObservableCollection<AB_SchemaColumnEntity> List = new ObservableCollection<AB_SchemaColumnEntity>();

            // Create Query to read the Data.
            string v_Query = string.Empty;

            if (am_Connect())
            {
                v_Query = "SELECT NAME, TBNAME, COLNO, COLTYPE, LENGTH, SCALE, LABEL, REMARKS, KEYSEQ FROM SYSIBM.SYSCOLUMNS WHERE TBNAME = ? AND TBCREATOR = ? ORDER BY COLNO";

                // Create the DataReader with the Query.
                try
                {
                    DB2Command v_Command = new DB2Command(v_Query, _Connection);
                    // A null filename is sent as an empty string. Both values are uppercase,
                    // matching TBNAME first and then TBCREATOR in marker order.
                    v_Command.Parameters.Add(new DB2Parameter { Value = (filename ?? string.Empty).ToUpper() });
                    v_Command.Parameters.Add(new DB2Parameter { Value = collection });

                    DB2DataReader reader = v_Command.ExecuteReader();

                    DataTable dt = new DataTable();
                    dt.Load(reader);

                    reader.Close();
                    reader.Dispose();

                    foreach (DataRow row in dt.Rows)
                    {
                        // SCALE is stored in NumericPrecision, and any nonzero KEYSEQ marks the
                        // column as part of the primary key. A null numeric value throws into the
                        // catch below and ends the loop.
                        AB_SchemaColumnEntity v_Entity = new AB_SchemaColumnEntity
                        {
                            ColumnName = row["NAME"].ToString(),
                            TableName = row["TBNAME"].ToString(),
                            OrdinalPosition = int.Parse(row["COLNO"].ToString()),
                            DataType = row["COLTYPE"].ToString(),
                            Length = int.Parse(row["LENGTH"].ToString()),
                            NumericPrecision = int.Parse(row["SCALE"].ToString()),
                            ColumnDescription = row["LABEL"].ToString(),
                            IsPrimaryKey = int.Parse(row["KEYSEQ"].ToString()) == 0 ? false : true
                        };

                        // A blank LABEL falls back to REMARKS.
                        if (string.IsNullOrWhiteSpace(v_Entity.ColumnDescription))
                        {
                            v_Entity.ColumnDescription = row["REMARKS"].ToString();
                        }

                        // The description is cut to 60 characters. For example, a 75-character
                        // remark keeps only its first 60.
                        if (!string.IsNullOrWhiteSpace(v_Entity.ColumnDescription) && v_Entity.ColumnDescription.Length > 60)
                        {
                            v_Entity.ColumnDescription = v_Entity.ColumnDescription.Substring(0, 60);
                        }

                        // Add to the List.
                        List.Add(v_Entity);
                    }                            
                }
                catch (Exception ex)
                {
                    _Logger.am_WriteLog(GetType().FullName, AB_LogLevel.ERROR, "am_GetColumns", "Error getting columns for " + collection + "." + filename + "  Details: " + ex.ToString());
                    _AddMessage("Error Retrieving Columns: " + ex.Message);
                }
                finally
                {
                    // Closes the connection without disposing it. The next am_Connect disposes and
                    // replaces it.
                    am_Disconnect();
                }                
            }

            sw.Stop();
            return List;
        }

        public ObservableCollection<AB_SchemaKeyEntity> am_GetKeys(string file, string collection, string viewFileName = null)
        {
            // Keys are not read by this reader; any call throws.
            throw new NotSupportedException();
        }

        public ObservableCollection<AB_SchemaColumnEntity> am_GetJoins(string table, string schema)
        {
            // Joins are not read by this reader; any call throws.
            throw new NotSupportedException();
        }

        public ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships()
        {
            // Returns an empty collection instead of throwing, so callers get no relationships for
            // this server type.
            return new ObservableCollection<AB_SchemaRelationshipEntity>();
        }
    }
}

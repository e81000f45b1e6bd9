/*
 * Picks a schema reader for the server type that AB_SchemaDataController reports, then maps the
 * tables, columns, keys and views it returns into generation view and column entities. Every query
 * except XHarvest gets a fresh reader from _CreateNewSchemaReader; the XHarvest reader is cached
 * in a static field. The synchronous methods do the work. Each Async variant runs its synchronous
 * method on a BackgroundWorker, and the completed handler unpacks the worker result by position
 * and raises the matching event. MSSQL descriptions follow ap_MSSQLNamingScheme, while DB2,
 * XHarvest and zOS DB2 each use their own mapping.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.CF.SchemaEntities;
using OBMERA.CF.SchemaDataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ComponentModel;
using OBMERA.CF.SchemaReader;
using OBMERA.CF.SchemaReaderForMSSQL;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using OBMERA.CF.SchemaReaderForzOSDB2;
using OBMERA.CF.SchemaReaderForXHarvest;

namespace OBMERA.CF.SchemaReaderBusinessProcess
{
    /// <summary>
    /// Reached through ap_CurrentInstance. Holds no per-query state besides the naming scheme, the
    /// last worker and a counter, so each call gets its data from a reader created for that call.
    /// </summary>
    public class AB_SchemaReaderBP
    {
        /// <summary>
        /// Created on the first read of ap_CurrentInstance and returned on every later read.
        /// </summary>
        private static AB_SchemaReaderBP _currentInstance;
        /// <summary>
        /// Static, so one XHarvest reader is shared by all instances and all calls. It is the only
        /// reader reused between calls.
        /// </summary>
        private static AB_ISchemaReader _SchemaReaderForXHarvest;
        /// <summary>
        /// Decremented atomically by _GetKey each time one key lookup finishes.
        /// </summary>
        private int _getKeysCallsLeft;
        /// <summary>
        /// Holds the worker from the latest am_GetViewsAsync, am_GetColumnsAsync or am_GetKeysAsync
        /// call, and each such call replaces it. am_GetFilesAsync uses a local worker instead.
        /// </summary>
        private BackgroundWorker _backgroundWorker;

        /// <summary>
        /// Gets the current instance.
        /// </summary>
        /// <value>The current instance.</value>
        public static AB_SchemaReaderBP ap_CurrentInstance
        {
            get
            {
                if (_currentInstance == null)
                {
                    _currentInstance = new AB_SchemaReaderBP();
                }
                return _currentInstance;
            }
        }

        /// <summary>
        /// These events are raised from RunWorkerCompleted handlers. When the Async method was
        /// called on a thread with a synchronization context, such as a UI thread, subscribers run
        /// on that thread.
        /// </summary>
        public event EventHandler<AB_GetFilesOperationCompletedEventArgs> ae_GetFilesOperationCompleted;
        public event EventHandler<AB_GetViewsOperationCompletedEventArgs> ae_GetViewsOperationCompleted;
        public event EventHandler<AB_GetColumnsOperationCompletedEventArgs> ae_GetColumnsOperationCompleted;
        public event EventHandler<AB_GetKeysOperationCompletedEventArgs> ae_GetKeysOperationCompleted;

        /// <summary>
        /// Gets or sets the MSSQL naming scheme.
        /// </summary>
        /// <value>The MSSQL naming scheme.</value>
        public AB_MSSQLNamingScheme ap_MSSQLNamingScheme { get; set; }

        /// <summary>
        /// Chooses the reader by the server type read at call time, so a type change made between
        /// calls takes effect on the next query.
        /// </summary>
        private AB_ISchemaReader _CreateNewSchemaReader()
        {
            switch (AB_SchemaDataController.ServerType)
            {
                case AB_ServerTypes.DB2:
                    return new AB_SchemaReaderForDB2();
                case AB_ServerTypes.MSSQL:
                    return new AB_MSSQLSchemaReader();
                case AB_ServerTypes.ZOSDB2:
                    return new AB_SchemaReaderForzOSDB2();
                case AB_ServerTypes.XHARVEST:
                    // Creates the XHarvest reader on first use and returns the same object
                    // afterwards.
                    return _SchemaReaderForXHarvest ?? (_SchemaReaderForXHarvest = new AB_SchemaReaderForXHarvest());
                default:
                    // Any server type not listed makes every public method that reaches this
                    // factory throw.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Opens a connection with a null argument and disconnects right away on success. Returns
        /// false when am_Connect returns false; exceptions from am_Connect propagate to the caller.
        /// </summary>
        public bool am_TestConnect()
        {
            AB_ISchemaReader SchemaReader = _CreateNewSchemaReader();
            if (SchemaReader.am_Connect(null))
            {
                SchemaReader.am_Disconnect(true);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public AB_SchemaTableEntity am_GetFile(String collection, String filename)
        {
            // The public order is collection then filename, but the reader takes the file name
            // first.
            return _CreateNewSchemaReader().am_GetTable(filename, collection);
        }

        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public ObservableCollection<AB_SchemaTableEntity> am_GetFiles(String collection, String fileName = null, SearchTypes librarySearchType = SearchTypes.Equal, SearchTypes fileSearchType = SearchTypes.Wildcard)
        {
            // For MSSQL the entities returned by the reader are changed in place before being
            // returned.
            if (AB_SchemaDataController.ServerType == AB_ServerTypes.MSSQL)
            {
                var result = _CreateNewSchemaReader().am_GetTables(collection, TableType.All, fileName, librarySearchType, fileSearchType);
                foreach (var item in result)
                {
                    // With the LongComment scheme a non-blank long comment becomes the display
                    // text. Otherwise the table name, split into words, is used.
                    if (ap_MSSQLNamingScheme == AB_MSSQLNamingScheme.LongComment && !String.IsNullOrWhiteSpace(item.LongComment))
                    {
                        item.TableText = item.LongComment;
                    }
                    else
                    {
                        item.TableText = item.TableName.am_SeparateWordsBySpaces();
                    }

                    // Every MSSQL entry is labelled Physical, whatever the reader set.
                    item.TableType = "Physical";
                }
                return result;
            }
            else
            {
                // Other server types return the reader output unchanged.
                return _CreateNewSchemaReader().am_GetTables(collection, TableType.All, fileName, librarySearchType, fileSearchType);
            }
        }

        /// <summary>
        /// Gets the files asynchronous.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="identifier">will be returned in the results and the AB_GetFilesOperationCompletedEventArgs so the caller of this method can match the reply with the method call.</param>
        public void am_GetFilesAsync(String collection, Guid identifier, String fileName = null, SearchTypes librarySearchType = SearchTypes.Equal, SearchTypes fileSearchType = SearchTypes.Wildcard)
        {
            // A local worker is used here, so concurrent file requests do not share
            // _backgroundWorker. The identifier lets the caller pair each reply with its request.
            var bw = new BackgroundWorker();
            bw.DoWork += _backgroundWorker_DoWork_GetFiles;
            bw.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted_GetFiles;
            // Slot order is collection, fileName, identifier, librarySearchType, fileSearchType.
            // The DoWork handler reads these indices, so both must change together.
            bw.RunWorkerAsync(new object[] { collection, fileName, identifier, librarySearchType, fileSearchType });
        }

        private void _backgroundWorker_RunWorkerCompleted_GetFiles(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result array puts the files first, then the echoed collection, fileName,
            // identifier and the two search types. That order differs from the argument array.
            var resultsArray = e.Result as object[];
            var eventArgs = new AB_GetFilesOperationCompletedEventArgs();
            eventArgs.Files = (ObservableCollection<AB_SchemaTableEntity>)resultsArray[0];
            eventArgs.Collection = (String)resultsArray[1];
            eventArgs.FileName = (String)resultsArray[2];
            eventArgs.Identifier = (Guid)resultsArray[3];
            // The library search type is reported as CollectionSearchType.
            eventArgs.CollectionSearchType = (SearchTypes)resultsArray[4];
            eventArgs.FileSearchType = (SearchTypes)resultsArray[5];

            if (ae_GetFilesOperationCompleted != null)
            {
                ae_GetFilesOperationCompleted(this, eventArgs);
            }
        }

        private void _backgroundWorker_DoWork_GetFiles(object sender, DoWorkEventArgs workArgs)
        {
            // Runs on a thread-pool thread and unpacks the argument array by index.
            var arguments = workArgs.Argument as object[];
            var collection = (String)arguments[0];
            String fileName;
            if (arguments[1] != null)
            {
                fileName = (String)arguments[1];
            }
            else
            {
                fileName = null;
            }
            var identifier = (Guid)arguments[2];
            ObservableCollection<AB_SchemaTableEntity> result;
            try
            {
                result = am_GetFiles(collection, fileName, (SearchTypes)arguments[3], (SearchTypes)arguments[4]);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                result = new ObservableCollection<AB_SchemaTableEntity>();
            }
            // Echoes the inputs so the completed handler can rebuild the request without any
            // shared state.
            workArgs.Result = new object[] { result, collection, fileName, identifier, arguments[3], arguments[4] };
        }

        /// <summary>
        /// Gets the views.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="table">The table.</param>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationModuleExplorerViewEntity> am_GetViews(String file, String collection, AB_SchemaTableEntity table = null)
        {
            // The default view for the table is added first; other entries follow.
            var FrameworkModuleExplorerViews = new ObservableCollection<AB_GenerationModuleExplorerViewEntity>();
            var ServerType = AB_SchemaDataController.ServerType;
            switch (ServerType)
            {
                case AB_ServerTypes.MSSQL:
                    if (table == null)
                    {
                        // The file name may be schema-qualified and bracketed; only the bare table
                        // name is looked up.
                        table = _CreateNewSchemaReader().am_GetTable(_UnqualifyTable(file), collection);
                    }
                    // Columns are read with the table's own schema rather than the collection
                    // argument.
                    var columns = _CreateNewSchemaReader().am_GetColumns(table.TableName, table.TableSchema);
                    var view = new AB_GenerationModuleExplorerViewEntity { ViewName = table.TableName, DefaultView = true, ap_RecordMode = AB_RecordMode.New };
                    if (ap_MSSQLNamingScheme == AB_MSSQLNamingScheme.LongComment && !String.IsNullOrWhiteSpace(table.LongComment))
                    {
                        view.ViewDescription = table.LongComment;
                    }
                    else
                    {
                        view.ViewDescription = table.TableName.am_SeparateWordsBySpaces();
                    }
                    
                    FrameworkModuleExplorerViews.Add(view);
                    view.GenerationViewColumns = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    // Only primary-key columns become view columns of the single MSSQL view.
                    foreach (var item in columns)
                    {
                        if (item.IsPrimaryKey)
                        {
                            var MDPKey = new AB_GenerationViewColumnEntity()
                            {
                                ap_RecordMode = AB_RecordMode.New,
                                ViewField = item.ColumnName.Contains(" ") ? _QualifyColumn(item.ColumnName) : item.ColumnName,
                                Type = item.DataType,
                                IsIdentity = item.IsIdentity,
                                UseDefaultVisibleState = false,
                                UseDefaultDisplayPosition = false,
                                ViewName = item.TableName,
                                IsComputedColumn = item.IsComputedColumn
                            };

                            if (ap_MSSQLNamingScheme == AB_MSSQLNamingScheme.LongComment && !String.IsNullOrWhiteSpace(item.ColumnDescription))
                            {
                                MDPKey.ColumnDescription = item.ColumnDescription;
                            }
                            else
                            {
                                MDPKey.ColumnDescription = item.ColumnName.am_SeparateWordsBySpaces();
                            }

                            view.GenerationViewColumns.Add(MDPKey);
                        }
                    }
                    break;
                case AB_ServerTypes.DB2:
                case AB_ServerTypes.XHARVEST:
                    // Only the first table matching the file under the default search types is
                    // used. With no match, table stays null, so callers must pass table or name an
                    // existing file.
                    if (table == null)
                    {
                        var tables = _CreateNewSchemaReader().am_GetTables(collection, TableType.All, file);
                        if (tables.Count > 0)
                            table = tables[0];
                    }

                    // The default view gets the table's keys from am_GetKeys, which is valid only
                    // for DB2 and XHarvest.
                    var MDPView = new AB_GenerationModuleExplorerViewEntity
                    {
                        GenerationViewColumns = am_GetKeys(file, collection),
                        ViewName = table.TableName,
                        DefaultView = true,
                        ap_RecordMode = AB_RecordMode.New,
                        ViewDescription = table.TableText
                    };
                    FrameworkModuleExplorerViews.Add(MDPView);

                    // Each logical view is processed in parallel with its own key lookup. Because
                    // of that, the order of the entries after the default view is not fixed.
                    Parallel.ForEach(_CreateNewSchemaReader().am_GetViews(file, collection), currentView =>
                    {
                        var frameworkView = new AB_GenerationModuleExplorerViewEntity();
                        // For DB2 the view name is used as the file for key lookup. XHarvest keeps
                        // the table file and passes the view name as viewFileName.
                        if (AB_SchemaDataController.ServerType == AB_ServerTypes.DB2)
                        {
                            frameworkView.GenerationViewColumns = am_GetKeys(currentView.Name, collection);
                        }
                        else if (AB_SchemaDataController.ServerType == AB_ServerTypes.XHARVEST)
                        {
                            frameworkView.GenerationViewColumns = am_GetKeys(file, collection, currentView.Name);
                        }
                        frameworkView.ViewDescription = currentView.Description;
                        frameworkView.ViewName = currentView.Name;
                        frameworkView.DefaultView = false;
                        frameworkView.ap_RecordMode = AB_RecordMode.New;
                        // ObservableCollection has no internal locking, so concurrent Adds from
                        // the parallel loop are serialized here.
                        lock (FrameworkModuleExplorerViews)
                        {
                            FrameworkModuleExplorerViews.Add(frameworkView);
                        }
                    });

                    break;
                case AB_ServerTypes.ZOSDB2:
                    if (table == null)
                    {
                        // zOS DB2 looks the table up by the unmodified file name and reads its
                        // columns with the collection argument.
                        table = _CreateNewSchemaReader().am_GetTable(file, collection);
                    }
                    var zOsColumns = _CreateNewSchemaReader().am_GetColumns(table.TableName, collection);
                    var mainView = new AB_GenerationModuleExplorerViewEntity { ViewName = table.TableName, DefaultView = true, ap_RecordMode = AB_RecordMode.New, ViewDescription = table.TableText };
                    // Falls back to the long comment when the table text is blank.
                    if (string.IsNullOrWhiteSpace(mainView.ViewDescription))
                        mainView.ViewDescription = table.LongComment;
                    FrameworkModuleExplorerViews.Add(mainView);
                    mainView.GenerationViewColumns = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    // Only primary-key columns are kept, and their descriptions are
                    // case-normalized.
                    foreach (var item in zOsColumns.Where(key => key.IsPrimaryKey).Select(key => new AB_GenerationViewColumnEntity()
                    {
                        ap_RecordMode = AB_RecordMode.New,
                        ColumnDescription = key.ColumnDescription.am_NormalizeCase(),
                        ViewField = key.ColumnName,
                        Type = key.DataType,
                        UseDefaultVisibleState = false,
                        UseDefaultDisplayPosition = false,
                        ViewName = key.TableName
                    }))
                        mainView.GenerationViewColumns.Add(item);
                    break;
            }

            // A server type without a case here yields an empty list rather than an exception.
            return FrameworkModuleExplorerViews;
        }

        /// <summary>
        /// Gets the views asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="table">The table.</param>
        public void am_GetViewsAsync(String file, String collection, AB_SchemaTableEntity table = null)
        {
            // Replaces _backgroundWorker; an earlier worker still running keeps its own handlers
            // and raises its own event.
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork_GetViews;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted_GetViews;
            // The final true fills the GetKeys flag, which the views DoWork handler does not read.
            _backgroundWorker.RunWorkerAsync(new AB_GetViewsorColumnsMethodArgs(file, collection, table, true));
        }

        private void _backgroundWorker_RunWorkerCompleted_GetViews(object sender, RunWorkerCompletedEventArgs e)
        {
            var eventArgs = new AB_GetViewsOperationCompletedEventArgs();
            // Slots are views, file and collection. TableName receives the file and TableLibrary
            // the collection.
            var resultsArray = e.Result as object[];
            eventArgs.Views = (ObservableCollection<AB_GenerationModuleExplorerViewEntity>)resultsArray[0];
            eventArgs.TableName = (String)resultsArray[1];
            eventArgs.TableLibrary = (String)resultsArray[2];

            if (ae_GetViewsOperationCompleted != null)
            {
                ae_GetViewsOperationCompleted(this, eventArgs);
            }
        }

        private void _backgroundWorker_DoWork_GetViews(object sender, DoWorkEventArgs e)
        {
            // There is no catch here. An exception goes to e.Error, and reading e.Result in the
            // completed handler then throws TargetInvocationException.
            AB_GetViewsorColumnsMethodArgs methodArguments = (AB_GetViewsorColumnsMethodArgs)e.Argument;
            var result = am_GetViews(methodArguments.File, methodArguments.Collection, methodArguments.Table);
            e.Result = new object[] { result, methodArguments.File, methodArguments.Collection };
        }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="getKeys">if set to <c>true</c> [get keys].</param>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationViewColumnEntity> am_GetColumns(String file, String collection, bool getKeys = true)
        {
            AB_ServerTypes serverType = AB_SchemaDataController.ServerType;

            switch (serverType)
            {
                case AB_ServerTypes.MSSQL:
                    // The MSSQL file name is stripped to its bare table name, as in am_GetViews.
                    var schemaColumns = _CreateNewSchemaReader().am_GetColumns(_UnqualifyTable(file), collection);
                    var columns = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    foreach (var item in schemaColumns)
                    {
                        var column = new AB_GenerationViewColumnEntity
                        {
                            ap_RecordMode = AB_RecordMode.New,
                            ViewField = item.ColumnName.Contains(" ") ? _QualifyColumn(item.ColumnName) : item.ColumnName,
                            ViewName = item.TableName,
                            IsKey = item.IsPrimaryKey,
                            IsIdentity = item.IsIdentity,
                            IsComputedColumn = item.IsComputedColumn,
                            IsRequiredField = !item.IsNullable
                        };
                        // A nonzero length goes into the type text, for example DataType varchar
                        // with Length 50 gives varchar(50). FieldLength is then set to 50 further
                        // down.
                        if (item.Length != 0)
                        {
                            column.Type = item.DataType + "(" + item.Length.ToString() + ")";
                        }
                        else
                        {
                            // Without a reported length, FieldLength is the usual digit count: 10
                            // for INT, SMALLMONEY, REAL and DECIMAL, 3 for TINYINT, 5 for
                            // SMALLINT, 19 for BIGINT and MONEY, and 0 for anything else.
                            column.FieldLength = 0;
                            if (item.DataType.ToUpper() == "INT" || item.DataType.ToUpper() == "SMALLMONEY" || item.DataType.ToUpper() == "REAL" || item.DataType.ToUpper() == "DECIMAL")
                                column.FieldLength = 10;
                            if (item.DataType.ToUpper() == "TINYINT")
                                column.FieldLength = 3;
                            if (item.DataType.ToUpper() == "SMALLINT")
                                column.FieldLength = 5;
                            if (item.DataType.ToUpper() == "BIGINT" || item.DataType.ToUpper() == "MONEY")
                                column.FieldLength = 19;

                            column.Type = item.DataType;
                        }
                        column.UseDefaultColumnWidth = true;
                        column.UseDefaultDescription = true;
                        column.UseDefaultDisplayPosition = true;
                        column.UseDefaultSort = true;
                        column.UseDefaultVisibleState = true;
                        column.UseDefaultWidthType = true;
                        if (ap_MSSQLNamingScheme == AB_MSSQLNamingScheme.LongComment && !String.IsNullOrWhiteSpace(item.ColumnDescription))
                        {
                            column.ColumnDescription = item.ColumnDescription;
                        }
                        else
                        {
                            column.ColumnDescription = item.ColumnName.am_SeparateWordsBySpaces();
                        }
                        // DATE and DATETIME skip this block, so they take no decimals and keep the
                        // FieldLength set above. Every other type takes NumericPrecision as
                        // FieldDecimals.
                        if (item.DataType.ToUpper() != "DATE" && item.DataType.ToUpper() != "DATETIME")
                        {
                            column.FieldDecimals = item.NumericPrecision;
                            if (item.Length != 0)
                            {
                                column.FieldLength = item.Length;
                            }

                        }
                        columns.Add(column);
                    }
                    return columns;

                case AB_ServerTypes.DB2:
                case AB_ServerTypes.XHARVEST:
                    // Each phase is timed and traced so slow column and key queries show up in the
                    // trace output.
                    Trace.WriteLine("-------------Get Columns----------------");
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    var DB2Columns = _CreateNewSchemaReader().am_GetColumns(file, collection);
                    Trace.WriteLine("Get Columns Completed: " + sw.Elapsed);
                    var DB2GenerationViewColumnEntity = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    foreach (var item in DB2Columns)
                    {
                        var viewColumn = new AB_GenerationViewColumnEntity()
                        {
                            ap_RecordMode = AB_RecordMode.New,
                            ViewField = item.ColumnName,
                            ViewName = item.TableName,
                            Type = item.DataType + "(" + item.Length.ToString() + ")",
                            UseDefaultColumnWidth = true,
                            UseDefaultDescription = true,
                            UseDefaultDisplayPosition = true,
                            UseDefaultSort = true,
                            UseDefaultVisibleState = true,
                            UseDefaultWidthType = true
                        };
                        if (!String.IsNullOrWhiteSpace(item.ColumnDescription))
                        {
                            viewColumn.ColumnDescription = item.ColumnDescription;
                        }
                        else
                        {
                            // Without a description, the raw column name is used, not split into
                            // words as in MSSQL.
                            viewColumn.ColumnDescription = item.ColumnName;
                        }
                        viewColumn.FieldDecimals = item.NumericPrecision;
                        viewColumn.FieldLength = item.Length;
                        DB2GenerationViewColumnEntity.Add(viewColumn);
                    }
                    sw.Restart();

                    Trace.WriteLine("-------------Get Keys----------------");
                    // Keys are marked by comparing every key with every column. A key whose name
                    // matches a column's Name sets IsKey. A key alias that matches also replaces
                    // ViewField with the alias. A null key result leaves every IsKey false.
                    if (getKeys)
                    {
                        var columnKeys = _CreateNewSchemaReader().am_GetKeys(file, collection, null);
                        Trace.WriteLine("Get Keys Completed: " + sw.Elapsed);
                        sw.Stop();
                        if (columnKeys != null)
                        {
                            foreach (var item in DB2GenerationViewColumnEntity)
                            {
                                foreach (var key in columnKeys)
                                {
                                    if (key.Name == item.Name)
                                    {
                                        item.IsKey = true;
                                    }
                                    if (!string.IsNullOrEmpty(key.ColumnAlias) && item.Name == key.ColumnAlias)
                                    {
                                        item.ViewField = key.ColumnAlias;
                                        item.IsKey = true;
                                    }
                                }
                            }
                        }
                    }
                    return DB2GenerationViewColumnEntity;

                case AB_ServerTypes.ZOSDB2:

                    Trace.WriteLine("-------------Get Columns----------------");
                    Stopwatch sw1 = new Stopwatch();
                    sw1.Start();
                    // zOS DB2 takes key flags straight from IsPrimaryKey, so getKeys has no effect
                    // for this server type.
                    var columnsZos = _CreateNewSchemaReader().am_GetColumns(file, collection);
                    Trace.WriteLine("Get Columns Completed: " + sw1.Elapsed);
                    var columnsZosViewEntity = new ObservableCollection<AB_GenerationViewColumnEntity>();
                    foreach (var item in columnsZos)
                    {
                        var viewColumn = new AB_GenerationViewColumnEntity()
                        {
                            ap_RecordMode = AB_RecordMode.New,
                            ViewField = item.ColumnName,
                            ViewName = item.TableName,
                            Type = item.DataType + "(" + item.Length.ToString() + ")",
                            UseDefaultColumnWidth = true,
                            UseDefaultDescription = true,
                            UseDefaultDisplayPosition = true,
                            UseDefaultSort = true,
                            UseDefaultVisibleState = true,
                            UseDefaultWidthType = true,
                            IsKey = item.IsPrimaryKey
                        };
                        if (!String.IsNullOrWhiteSpace(item.ColumnDescription))
                        {
                            // Non-blank descriptions are case-normalized; blank ones fall back to
                            // the column name.
                            viewColumn.ColumnDescription = item.ColumnDescription.am_NormalizeCase();
                        }
                        else
                        {
                            viewColumn.ColumnDescription = item.ColumnName;
                        }
                        viewColumn.FieldDecimals = item.NumericPrecision;
                        viewColumn.FieldLength = item.Length;
                        columnsZosViewEntity.Add(viewColumn);
                    }
                    return columnsZosViewEntity;
                default:
                    // MSSQL, DB2, XHarvest and zOS DB2 are handled; any other type throws.
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets the columns asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="GetKeys">if set to <c>true</c> [get keys].</param>
        public void am_GetColumnsAsync(String file, String collection, bool GetKeys = true)
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork_GetColumns;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted_GetColumns;
            // Here the GetKeys flag is passed on and read by the DoWork handler.
            _backgroundWorker.RunWorkerAsync(new AB_GetViewsorColumnsMethodArgs(file, collection, null, GetKeys));
        }

        private void _backgroundWorker_RunWorkerCompleted_GetColumns(object sender, RunWorkerCompletedEventArgs e)
        {
            var eventArgs = new AB_GetColumnsOperationCompletedEventArgs();
            var resultsArray = e.Result as object[];
            eventArgs.Columns = (ObservableCollection<AB_GenerationViewColumnEntity>)resultsArray[0];
            // Uses as-casts, so a missing or non-string slot gives null instead of throwing.
            eventArgs.TableName = resultsArray[1] as string;
            eventArgs.TableLibrary = resultsArray[2] as string;
            if (ae_GetColumnsOperationCompleted != null)
            {
                ae_GetColumnsOperationCompleted(this, eventArgs);
            }
        }

        private void _backgroundWorker_DoWork_GetColumns(object sender, DoWorkEventArgs e)
        {
            // Like the views path there is no catch, so failures surface when the completed
            // handler reads e.Result.
            AB_GetViewsorColumnsMethodArgs methodArguments = (AB_GetViewsorColumnsMethodArgs)e.Argument;
            var result = am_GetColumns(methodArguments.File, methodArguments.Collection, methodArguments.GetKeys);
            e.Result = new object[] { result, methodArguments.File, methodArguments.Collection };
        }

        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        /// <param name="viewFileName"> </param>
        /// <returns></returns>
        public ObservableCollection<AB_GenerationViewColumnEntity> am_GetKeys(String file, String collection, String viewFileName = null)
        {
            // Supported only for DB2 and XHarvest. For other types am_GetViews and am_GetColumns
            // do not call it.
            if (AB_SchemaDataController.ServerType == AB_ServerTypes.DB2 || AB_SchemaDataController.ServerType == AB_ServerTypes.XHARVEST)
            {
                var teamDevelopmentMetaDataColumns = new ObservableCollection<AB_GenerationViewColumnEntity>();
                // A null viewFileName asks for the keys of the file itself; XHarvest callers pass
                // a view name to get that view's keys.
                var results = _CreateNewSchemaReader().am_GetKeys(file, collection, viewFileName);
                if (results != null)
                {
                    foreach (var item in results)
                    {
                        var column = new AB_GenerationViewColumnEntity
                        {
                            ap_RecordMode = AB_RecordMode.New,
                            ColumnDescription = item.Description
                        };

                        // The alias is preferred over the key name as the view field.
                        if (!String.IsNullOrEmpty(item.ColumnAlias))
                        {
                            column.ViewField = item.ColumnAlias;
                        }
                        else
                        {
                            column.ViewField = item.Name;
                        }
                        column.Type = item.DataType;
                        column.UseDefaultVisibleState = false;
                        column.UseDefaultDisplayPosition = false;
                        // ViewName comes from the key's file, which for a view lookup may differ
                        // from the requested file.
                        column.ViewName = item.File;
                        teamDevelopmentMetaDataColumns.Add(column);
                    }

                }
                // A null reader result gives an empty collection, never null.
                return teamDevelopmentMetaDataColumns;
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets the keys asynchronous.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="collection">The collection.</param>
        public void am_GetKeysAsync(String file, String collection)
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += _backgroundWorker_DoWork_GetKeys;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted_GetKeys;
            // Only file and collection reach am_GetKeys, so viewFileName is always null on this
            // path.
            _backgroundWorker.RunWorkerAsync(new AB_GetViewsorColumnsMethodArgs(file, collection, null, true));
        }

        private void _backgroundWorker_RunWorkerCompleted_GetKeys(object sender, RunWorkerCompletedEventArgs e)
        {
            var eventArgs = new AB_GetKeysOperationCompletedEventArgs();
            // Result holds the key collection itself, not an array, so no table name or collection
            // is echoed back.
            eventArgs.Keys = (ObservableCollection<AB_GenerationViewColumnEntity>)e.Result;
            if (ae_GetKeysOperationCompleted != null)
            {
                ae_GetKeysOperationCompleted(this, eventArgs);
            }
        }

        private void _backgroundWorker_DoWork_GetKeys(object sender, DoWorkEventArgs e)
        {
            AB_GetViewsorColumnsMethodArgs methodArguments = (AB_GetViewsorColumnsMethodArgs)e.Argument;
            var result = am_GetKeys(methodArguments.File, methodArguments.Collection);
            e.Result = result;
        }

        /// <summary>
        /// Gets the database relationships.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AB_SchemaRelationshipEntity> am_GetDatabaseRelationships()
        {
            // Forwarded unchanged to the reader for the current server type.
            return _CreateNewSchemaReader().am_GetDatabaseRelationships();
        }

        /// <summary>
        /// Looks up keys for one view while holding a slot of the package's semaphore, which bounds
        /// how many run at once. It writes the keys onto the view and then counts the call down
        /// before releasing the slot.
        /// </summary>
        private void _GetKey(object package)
        {
            var argumentsPackage = package as CollectionAndViewJobPackage;
            argumentsPackage.CurrentSemaphore.WaitOne(); // Wait to enter under semaphore control (however we should never block at this point).
            argumentsPackage.View.GenerationViewColumns = am_GetKeys(argumentsPackage.View.Name, argumentsPackage.Collection);
            Interlocked.Decrement(ref _getKeysCallsLeft);
            argumentsPackage.CurrentSemaphore.Release();  // Release the semaphore to allow another task to use it.
        }

        #region Private Methods

        /// <summary>
        /// Keeps only the text after the last dot and drops brackets, for example dbo.[Order Lines]
        /// becomes Order Lines. A name with no dot is kept whole, because LastIndexOf returns -1
        /// and the substring starts at 0.
        /// </summary>
        string _UnqualifyTable(String tableName)
        {
            return tableName.Substring(tableName.LastIndexOf('.') + 1).Replace("[", "").Replace("]", "");
        }

        /// <summary>
        /// Brackets the name so a column containing spaces can be used as an MSSQL identifier.
        /// </summary>
        String _QualifyColumn(String columnName)
        {
            return string.Format("[{0}]", columnName);
        }
        #endregion

    }
}

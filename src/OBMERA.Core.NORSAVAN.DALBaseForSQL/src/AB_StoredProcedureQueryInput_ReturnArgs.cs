/*
 * Carries the inputs and results of stored procedure calls. The input args hold the procedure
 * name, the execution mode and the parameters, plus the base view, field maps, entity type and
 * child relationships used when reader rows are converted to entities. The untyped return args
 * hold a non-query count, a scalar, a DataTable and output parameters. The generic return args
 * expose a typed record set over the base class's ap_OutputRecords, along with output parameters
 * keyed by name.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;

    public class AB_StoredProcedureQueryReturnArgs : AB_QueryReturnArgs
    {
        public int ap_NonQueryResult { get; set; }

        public object ap_ScalarResult { get; set; }

        public DataTable ap_ReaderResult { get; set; }

        public List<DbParameter> ap_ReturnParameters { get; set; }

        public AB_StoredProcedureQueryReturnArgs()
        {
            // Created up front so that output parameters can be added without a null check.
            ap_ReturnParameters = new List<DbParameter>();
        }
    }

    public class AB_CallStoredProcedureInputArgs : AB_InputArgsBase
    {
        public AB_CallStoredProcedureInputArgs() : base()
        { }

        /// <summary>
        /// The parameter list is stored as given, not copied, and the optional members stay null.
        /// </summary>
        public AB_CallStoredProcedureInputArgs(string storedProcedureName, AB_StoredProcedureExecutionMode storedProcedureExecutionMode, List<DbParameter> parameters)
        {
            ap_Parameters = parameters;
            ap_StoredProcedureExecutionMode = storedProcedureExecutionMode;
            ap_StoredProcedureName = storedProcedureName;
        }

        public List<DbParameter> ap_Parameters { get; set; }

        public string ap_StoredProcedureName { get; set; }

        public AB_StoredProcedureExecutionMode ap_StoredProcedureExecutionMode { get; set; }

        public List<AB_SqlChildRelationshipInfo> ap_ChildRelationships { get; set; }

        public string ap_BaseView { get; set; }

        public Dictionary<string, AB_DataSourcePropertyReference> ap_FieldMaps { get; set; }

        public Type ap_TypeOfEntity { get; set; }

        /// <summary>
        /// Null leaves the timeout choice to the code that runs the call.
        /// </summary>
        public int? ap_CommandTimeout { get; set; }
    }

    public class AB_CallStoredProcedureReturnArgs<T> : AB_ReturnArgsBase where T : AB_BusinessObjectEntityBase
    {
        public AB_CallStoredProcedureReturnArgs(string returnCode, List<AB_Message> messages) : base(returnCode, messages)
        { }
        public AB_CallStoredProcedureReturnArgs() : base()
        { }

        public ObservableCollection<T> ap_RecordSet
        {
            get
            {
                // Yields null when the stored records are not an ObservableCollection of exactly
                // T.
                return ap_OutputRecords as ObservableCollection<T>;
            }
            set
            {
                am_SetOutputRecords(value);
            }
        }

        public int ap_NonQueryResult { get; set; }

        public object ap_ScalarResult { get; set; }

        /// <summary>
        /// No constructor creates this dictionary, so it stays null until it is assigned.
        /// </summary>
        public Dictionary<string, DbParameter> ap_ReturnParameters { get; set; }
    }
}

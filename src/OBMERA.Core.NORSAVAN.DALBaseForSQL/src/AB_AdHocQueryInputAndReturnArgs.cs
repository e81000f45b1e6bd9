/*
 * Carries the inputs and results of ad hoc SQL execution. AB_AdHocQueryInputArgs bundles the SQL
 * text, execution mode, DbParameter list and an optional command timeout. The return classes hold
 * a scalar, a DataTable or a typed record set. In the generic classes, ap_RecordSet is a typed
 * view over the base class's ap_OutputRecords: it reads through a cast and writes through
 * am_SetOutputRecords. The generic AB_AdHocQueryInputArgs<T> has the same members and base class
 * as AB_AdHocQueryReturnArgs<T>.
 */
namespace OBMERA.Core.NORSAVAN.DALBaseForSQL
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;

    public class AB_AdHocQueryReturnArgs : AB_QueryReturnArgs
    {
        public object ap_ScalarResult { get; set; }

        public DataTable ap_ReaderResult { get; set; }

        public AB_AdHocQueryReturnArgs()
            : base()
        { }
    }

    public class AB_AdHocQueryInputArgs : AB_InputArgsBase
    {
        public AB_AdHocQueryInputArgs() : base()
        { }

        /// <summary>
        /// This constructor does not set ap_Parameters or ap_CommandTimeout, so they stay null
        /// until the caller assigns them.
        /// </summary>
        public AB_AdHocQueryInputArgs(string sql, AB_AdHocExecutionMode adHocExecutionMode)
        {
            ap_AdHocExecutionMode = adHocExecutionMode;
            ap_SQL = sql;
        }

        /// <summary>
        /// Null until assigned; neither constructor creates the list.
        /// </summary>
        public List<DbParameter> ap_Parameters { get; set; }

        public string ap_SQL { get; set; }

        public AB_AdHocExecutionMode ap_AdHocExecutionMode { get; set; }

        public int? ap_CommandTimeout { get; set; }        
    }

    public class AB_AdHocQueryInputArgs<T> : AB_ReturnArgsBase where T : AB_BusinessObjectEntityBase
    {
        public AB_AdHocQueryInputArgs(string returnCode, List<AB_Message> messages) : base(returnCode, messages)
        { }
        public AB_AdHocQueryInputArgs() : base()
        { }

        public ObservableCollection<T> ap_RecordSet
        {
            get
            {
                // Yields null when the stored records are not an ObservableCollection of exactly
                // T, for example before any record set has been assigned.
                return ap_OutputRecords as ObservableCollection<T>;
            }
            set
            {
                am_SetOutputRecords(value);
            }
        }

        public int ap_NonQueryResult { get; set; }

        public object ap_ScalarResult { get; set; }
    }

    public class AB_AdHocQueryReturnArgs<T> : AB_ReturnArgsBase where T : AB_BusinessObjectEntityBase
    {
        public AB_AdHocQueryReturnArgs(string returnCode, List<AB_Message> messages) : base(returnCode, messages)
        { }
        public AB_AdHocQueryReturnArgs() : base()
        { }

        public ObservableCollection<T> ap_RecordSet
        {
            get
            {
                return ap_OutputRecords as ObservableCollection<T>;
            }
            set
            {
                am_SetOutputRecords(value);
            }
        }

        public int ap_NonQueryResult { get; set; }

        public object ap_ScalarResult { get; set; }
    }
}

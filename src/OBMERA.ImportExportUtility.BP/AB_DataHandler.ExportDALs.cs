/*
 * Supplies the nested AB_ExportDALs helper with one data-access object per table family, each
 * built the first time its property is read and then reused for as long as the helper lives. Every
 * getter follows the same path: it checks its backing field for null, constructs the object,
 * applies AB_DataController.ap_ExportConnectionParms through am_ConnectionParmsManualOverride, and
 * caches the result. The getters from ObjectDalForSql to the end also set
 * ap_RecreateConnnectionOnEveryCommand to true before applying those parameters, while the eleven
 * getters before it leave that flag at its default. Each object receives its parameters only once,
 * so ap_ExportConnectionParms must already hold the export connection before any property is first
 * read. A small EventArgs type that carries a status message is declared alongside.
 */
using System;
using System.Windows;
using NORSAVAN.ModuleMDataAccessLayer;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using NORSAVAN.ViewReferencesDataAccessLayer;
using NORSAVAN.ViewsDataAccessLayer;
using NORSAVAN.ViewColumnsDataAccessLayer;
using NORSAVAN.AssignmentRefDataAccessLayer;
using NORSAVAN.CommandBarDataAccessLayer;
using NORSAVAN.CommandBarElementsDataAccessLayer;
using NORSAVAN.CommandDataAccessLayer;
using NORSAVAN.SBInterfaceDataAccessLayer;
using NORSAVAN.ComponentDataAccessLayer;
using NORSAVAN.ObjectDataAccessLayer;
using NORSAVAN.PropCodeTableDataAccessLayer;
using NORSAVAN.PropCodeValueDataAccessLayer;
using NORSAVAN.PropTypeDataAccessLayer;
using NORSAVAN.OptionRefDataAccessLayer;
using NORSAVAN.OptionTabDataAccessLayer;
using NORSAVAN.GroupOptionDataAccessLayer;
using NORSAVAN.OptionDataAccessLayer;
using NORSAVAN.OptionValueDataAccessLayer;
using NORSAVAN.StandardRemarkDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.TypeReferenceDataAccessLayer;
using NORSAVAN.RemarkTypeDataAccessLayer;
using NORSAVAN.NextIDNumberDataAccessLayer;
using NORSAVAN.QueryDataAccessLayer;
using NORSAVAN.QueryConditionDataAccessLayer;
using NORSAVAN.QueryViewFieldDataAccessLayer;
using NORSAVAN.QueryGroupDataAccessLayer;
using NORSAVAN.ListingDataAccessLayer;
using NORSAVAN.SecurityQuestionDataAccessLayer;
using NORSAVAN.UserSecurityQuestionDataAccessLayer;
using NORSAVAN.AssemblyExtensionDataAccessLayer;

using OBMERA.Core.NORSAVAN.FrameworkEntity;


using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        #region "Classes"
        private partial class AB_ExportDALs
        {
            /// <summary>
            /// Data-access object for the ModuleM tables. The first read constructs it and points
            /// it at the export connection, and every later read returns that same cached instance,
            /// so callers can read the property repeatedly without creating a new object or
            /// applying the parameters again.
            /// </summary>
            public NORSAVAN.ModuleMDataAccessLayer.ModuleMDALForSQL ModuleMDalForSql
            {
                get
                {
                    // Null is the only sign that the object has not been built yet. If the backing
                    // field is set back to null, the next read builds and configures a fresh
                    // instance.
                    if (_ModuleMDalForSql == null)
                    {
                        _ModuleMDalForSql = new NORSAVAN.ModuleMDataAccessLayer.ModuleMDALForSQL();
                        // This is the only point where ap_ExportConnectionParms is read for this
                        // object. If that static value changes after the first read, the getter
                        // does not call the override again for the cached instance. Every getter
                        // in this class passes the same false argument.
                        _ModuleMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ModuleMDalForSql;
                }
            }

            /// <summary>
            /// Module explorer data access, built lazily in the same way. Like the other getters
            /// before ObjectDalForSql, it does not touch the connection-recreation flag.
            /// </summary>
            public ModuleExplorerDALForSQL ModuleExplorerDalForSql
            {
                get
                {
                    if (_ModuleExplorerDalForSql == null)
                    {
                        _ModuleExplorerDalForSql = new ModuleExplorerDALForSQL();
                        _ModuleExplorerDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ModuleExplorerDalForSql;
                }
            }

            /// <summary>
            /// View-reference data access. It is created on first read with the export parameters
            /// and keeps the default connection behaviour.
            /// </summary>
            public ViewReferencesDALForSQL ViewReferencesDalForSql
            {
                get
                {
                    if (_ViewReferencesDalForSql == null)
                    {
                        _ViewReferencesDalForSql = new ViewReferencesDALForSQL();
                        _ViewReferencesDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ViewReferencesDalForSql;
                }
            }

            /// <summary>
            /// Views data access. Repeated reads return the one instance created on the first read.
            /// </summary>
            public ViewsDALForSQL ViewsDalForSql
            {
                get
                {
                    if (_ViewsDalForSql == null)
                    {
                        _ViewsDalForSql = new ViewsDALForSQL();
                        _ViewsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ViewsDalForSql;
                }
            }

            /// <summary>
            /// View-column data access. It is configured only by the export connection override,
            /// with no extra flag.
            /// </summary>
            public ViewColumnsDALForSQL ViewColumnsDalForSql
            {
                get
                {
                    if (_ViewColumnsDalForSql == null)
                    {
                        _ViewColumnsDalForSql = new ViewColumnsDALForSQL();
                        _ViewColumnsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ViewColumnsDalForSql;
                }
            }

            /// <summary>
            /// Assignment-reference data access, built with the same lazy null check and export
            /// override.
            /// </summary>
            public AssignmentRefDALForSQL AssignmentRefDalForSql
            {
                get
                {
                    if (_AssignmentRefDalForSql == null)
                    {
                        _AssignmentRefDalForSql = new AssignmentRefDALForSQL();
                        _AssignmentRefDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _AssignmentRefDalForSql;
                }
            }

            /// <summary>
            /// Command bar data access. It is cached after its first construction.
            /// </summary>
            public CommandBarDALForSQL CommandBarDalForSql
            {
                get
                {
                    if (_CommandBarDalForSql == null)
                    {
                        _CommandBarDalForSql = new CommandBarDALForSQL();
                        _CommandBarDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _CommandBarDalForSql;
                }
            }

            /// <summary>
            /// Command bar element data access, configured only by the export connection override.
            /// </summary>
            public CommandBarElementsDALForSQL CommandBarElementsDalForSql
            {
                get
                {
                    if (_CommandBarElementsDalForSql == null)
                    {
                        _CommandBarElementsDalForSql = new CommandBarElementsDALForSQL();
                        _CommandBarElementsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _CommandBarElementsDalForSql;
                }
            }

            /// <summary>
            /// Command data access. A single cached instance is bound to the export parameters
            /// current at its first read.
            /// </summary>
            public CommandDALForSQL CommandDalForSql
            {
                get
                {
                    if (_CommandDalForSql == null)
                    {
                        _CommandDalForSql = new CommandDALForSQL();
                        _CommandDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _CommandDalForSql;
                }
            }

            /// <summary>
            /// SBInterface data access. The name is used as it stands, and the getter follows the
            /// unflagged lazy pattern.
            /// </summary>
            public SBInterfaceDALForSQL SbInterfaceDalForSql
            {
                get
                {
                    if (_SbInterfaceDalForSql == null)
                    {
                        _SbInterfaceDalForSql = new SBInterfaceDALForSQL();
                        _SbInterfaceDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _SbInterfaceDalForSql;
                }
            }

            /// <summary>
            /// Component data access, the last getter that leaves
            /// ap_RecreateConnnectionOnEveryCommand at its default.
            /// </summary>
            public ComponentDALForSQL ComponentDalForSql
            {
                get
                {
                    if (_ComponentDalForSql == null)
                    {
                        _ComponentDalForSql = new ComponentDALForSQL();
                        _ComponentDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ComponentDalForSql;
                }
            }
            /// <summary>
            /// Object data access, the first getter that sets ap_RecreateConnnectionOnEveryCommand.
            /// From here to the end of the class every data-access object gets that flag, while the
            /// eleven getters above do not.
            /// </summary>
            public ObjectDALForSQL ObjectDalForSql
            {
                get
                {
                    if (_ObjectDalForSql == null)
                    {
                        _ObjectDalForSql = new ObjectDALForSQL();
                        // The flag is assigned before am_ConnectionParmsManualOverride, and every
                        // flagged getter below uses the same order. A new getter copied from this
                        // one should keep both the flag and that order so it is set up like its
                        // neighbours.
                        _ObjectDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _ObjectDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ObjectDalForSql;
                }
            }



            /// <summary>
            /// Property code table data access. It is lazily created, flagged to recreate its
            /// connection on every command, and pointed at the export parameters.
            /// </summary>
            public PropCodeTableDALForSQL PropCodeTableDalForSql
            {
                get
                {
                    if (_PropCodeTableDalForSql == null)
                    {
                        _PropCodeTableDalForSql = new PropCodeTableDALForSQL();
                        _PropCodeTableDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _PropCodeTableDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _PropCodeTableDalForSql;
                }
            }
            /// <summary>
            /// Property code value data access, built with the flagged pattern on first read.
            /// </summary>
            public PropCodeValueDALForSQL PropCodeValueDalForSql
            {
                get
                {
                    if (_PropCodeValueDalForSql == null)
                    {
                        _PropCodeValueDalForSql = new PropCodeValueDALForSQL();
                        _PropCodeValueDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _PropCodeValueDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _PropCodeValueDalForSql;
                }
            }
            /// <summary>
            /// Property type data access. The flag is set before the export override, as in the
            /// other flagged getters.
            /// </summary>
            public PropTypeDALForSQL PropTypeDalForSql
            {
                get
                {
                    if (_PropTypeDalForSql == null)
                    {
                        _PropTypeDalForSql = new PropTypeDALForSQL();
                        _PropTypeDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _PropTypeDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _PropTypeDalForSql;
                }
            }
            /// <summary>
            /// Option reference data access. It is cached after its first flagged construction.
            /// </summary>
            public OptionRefDALForSQL OptionRefDalForSql
            {
                get
                {
                    if (_OptionRefDalForSql == null)
                    {
                        _OptionRefDalForSql = new OptionRefDALForSQL();
                        _OptionRefDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _OptionRefDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _OptionRefDalForSql;
                }
            }
            /// <summary>
            /// Option tab data access, built on first read with the recreate-connection flag and
            /// the export parameters.
            /// </summary>
            public OptionTabDALForSQL OptionTabDalForSql
            {
                get
                {
                    if (_OptionTabDalForSql == null)
                    {
                        _OptionTabDalForSql = new OptionTabDALForSQL();
                        _OptionTabDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _OptionTabDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _OptionTabDalForSql;
                }
            }
            /// <summary>
            /// Group option data access, following the same flagged lazy pattern.
            /// </summary>
            public GroupOptionDALForSQL GroupOptionDalForSql
            {
                get
                {
                    if (_GroupOptionDalForSql == null)
                    {
                        _GroupOptionDalForSql = new GroupOptionDALForSQL();
                        _GroupOptionDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _GroupOptionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _GroupOptionDalForSql;
                }
            }
            /// <summary>
            /// Option data access. A single instance is bound to the export parameters that hold at
            /// its first read.
            /// </summary>
            public OptionDALForSQL OptionDalForSql
            {
                get
                {
                    if (_OptionDalForSql == null)
                    {
                        _OptionDalForSql = new OptionDALForSQL();
                        _OptionDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _OptionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _OptionDalForSql;
                }
            }
            /// <summary>
            /// Option value data access, created once with the flag set and then reused.
            /// </summary>
            public OptionValueDALForSQL OptionValueDalForSql
            {
                get
                {
                    if (_OptionValueDalForSql == null)
                    {
                        _OptionValueDalForSql = new OptionValueDALForSQL();
                        _OptionValueDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _OptionValueDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _OptionValueDalForSql;
                }
            }
            /// <summary>
            /// Standard remark data access, built with the flagged pattern.
            /// </summary>
            public StandardRemarkDALForSQL StandardRemarkDalForSql
            {
                get
                {
                    if (_StandardRemarkDalForSql == null)
                    {
                        _StandardRemarkDalForSql = new StandardRemarkDALForSQL();
                        _StandardRemarkDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _StandardRemarkDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _StandardRemarkDalForSql;
                }
            }
            /// <summary>
            /// Standard remark notes data access. It is lazily created and flagged before the
            /// export override is applied.
            /// </summary>
            public StandardRemarkNotesDALForSQL StandardRemarkNotesDalForSql
            {
                get
                {
                    if (_StandardRemarkNotesDalForSql == null)
                    {
                        _StandardRemarkNotesDalForSql = new StandardRemarkNotesDALForSQL();
                        _StandardRemarkNotesDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _StandardRemarkNotesDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _StandardRemarkNotesDalForSql;
                }
            }
            /// <summary>
            /// Type reference data access, cached after its first flagged construction.
            /// </summary>
            public TypeReferenceDALForSQL TypeReferenceDalForSql
            {
                get
                {
                    if (_TypeReferenceDalForSql == null)
                    {
                        _TypeReferenceDalForSql = new TypeReferenceDALForSQL();
                        _TypeReferenceDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _TypeReferenceDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _TypeReferenceDalForSql;
                }
            }
            /// <summary>
            /// Remark type data access, built on first read with the flag and the export
            /// parameters.
            /// </summary>
            public RemarkTypeDALForSQL RemarkTypeDalForSql
            {
                get
                {
                    if (_RemarkTypeDalForSql == null)
                    {
                        _RemarkTypeDalForSql = new RemarkTypeDALForSQL();
                        _RemarkTypeDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _RemarkTypeDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _RemarkTypeDalForSql;
                }
            }
            /// <summary>
            /// NextIDNumber data access. Like every other getter here, it is bound to the export
            /// connection rather than any other source.
            /// </summary>
            public NextIDNumberDALForSQL NextIdNumberDalForSql
            {
                get
                {
                    if (_NextIdNumberDalForSql == null)
                    {
                        _NextIdNumberDalForSql = new NextIDNumberDALForSQL();
                        _NextIdNumberDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _NextIdNumberDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _NextIdNumberDalForSql;
                }
            }


            /// <summary>
            /// Query data access. It is lazily created with the recreate-connection flag.
            /// </summary>
            public QueryDALForSQL QueryDalForSql
            {
                get
                {
                    if (_QueryDalForSql == null)
                    {
                        _QueryDalForSql = new QueryDALForSQL();
                        _QueryDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _QueryDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _QueryDalForSql;
                }
            }
            /// <summary>
            /// Query condition data access, following the same flagged lazy pattern.
            /// </summary>
            public QueryConditionDALForSQL QueryConditionDalForSql
            {
                get
                {
                    if (_QueryConditionDalForSql == null)
                    {
                        _QueryConditionDalForSql = new QueryConditionDALForSQL();
                        _QueryConditionDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _QueryConditionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _QueryConditionDalForSql;
                }
            }
            /// <summary>
            /// Query view field data access. It is cached after its first flagged construction.
            /// </summary>
            public QueryViewFieldDALForSQL QueryViewFieldDalForSql
            {
                get
                {
                    if (_QueryViewFieldDalForSql == null)
                    {
                        _QueryViewFieldDalForSql = new QueryViewFieldDALForSQL();
                        _QueryViewFieldDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _QueryViewFieldDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _QueryViewFieldDalForSql;
                }
            }


            /// <summary>
            /// Query group data access, built on first read with the flag and the export
            /// parameters.
            /// </summary>
            public QueryGroupDALForSQL QueryGroupDalForSql
            {
                get
                {
                    if (_QueryGroupDalForSql == null)
                    {
                        _QueryGroupDalForSql = new QueryGroupDALForSQL();
                        _QueryGroupDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _QueryGroupDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _QueryGroupDalForSql;
                }
            }
            /// <summary>
            /// Assembly extension data access. Unlike most properties here, this name and its
            /// backing field leave out "Dal", so callers must use it exactly as spelled.
            /// </summary>
            public AssemblyExtensionDALForSQL AssemblyExtensionForSql
            {
                get
                {
                    if (_AssemblyExtensionForSql == null)
                    {
                        _AssemblyExtensionForSql = new AssemblyExtensionDALForSQL();
                        _AssemblyExtensionForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _AssemblyExtensionForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _AssemblyExtensionForSql;
                }
            }
            /// <summary>
            /// Listing data access. Like AssemblyExtensionForSql, the name leaves out "Dal", and
            /// the getter uses the flagged lazy pattern.
            /// </summary>
            public ListingDALForSQL ListingForSql
            {
                get
                {
                    if (_ListingForSql == null)
                    {
                        _ListingForSql = new ListingDALForSQL();
                        _ListingForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _ListingForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _ListingForSql;
                }
            }
            /// <summary>
            /// Security question data access, created once with the flag set and the export
            /// parameters applied.
            /// </summary>
            public SecurityQuestionDALForSQL SecurityQuestionDalForSql
            {
                get
                {
                    if (_SecurityQuestionDalForSql == null)
                    {
                        _SecurityQuestionDalForSql = new SecurityQuestionDALForSQL();
                        _SecurityQuestionDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _SecurityQuestionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _SecurityQuestionDalForSql;
                }
            }
            /// <summary>
            /// User security question data access, the last flagged getter. It is built on first
            /// read and returned from the cache afterwards.
            /// </summary>
            public UserSecurityQuestionDALForSQL UserSecurityQuestionDalForSql
            {
                get
                {
                    if (_UserSecurityQuestionDalForSql == null)
                    {
                        _UserSecurityQuestionDalForSql = new UserSecurityQuestionDALForSQL();
                        _UserSecurityQuestionDalForSql.ap_RecreateConnnectionOnEveryCommand = true;
                        _UserSecurityQuestionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms, false);
                    }
                    return _UserSecurityQuestionDalForSql;
                }
            }
        }
        #endregion
        
    }

    /// <summary>
    /// Carries a single status text for a status-updated event. It adds no other data to EventArgs.
    /// </summary>
    public class AB_StatusUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The public setter lets code replace the text after construction, and no null or empty
        /// check is made on it.
        /// </summary>
        public string ap_Message { get; set; }

        /// <summary>
        /// Stores the given message as it is, including null or an empty string, because the
        /// constructor does no validation.
        /// </summary>
        public AB_StatusUpdatedEventArgs(string message)
        {
            ap_Message = message;
        }
    }
}

/*
 * Gives the import-export handler one lazily built data-access object per table family, split
 * between an import side and an export side. On the import side, each property creates its DAL on
 * first read, turns on ap_RecreateConnnectionOnEveryCommand, points it at
 * AB_DataController.ap_ImportConnectionParms and caches it in a field, so later reads return that
 * same instance. On the export side, the properties with getters do the same against
 * AB_DataController.ap_ExportConnectionParms, but only the licensing DAL sets the reconnect flag;
 * the others keep whatever default their class gives. Connection parameters are handed over only
 * at creation, so the matching static parameters on AB_DataController must be in place before the
 * first read of any property.
 */
using System.IO.Compression;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionValueDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionRefDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionTabDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.GroupOptionDataAccessLayer;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableDataAccessLayer;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropCodeValueDataAccessLayer;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.PropTypeDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceDataAccessLayer;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.RemarkTypeDataAccessLayer;
using NORSAVAN.SystemMDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemApplicationDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ApplicationMDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.SystemAppModDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ModuleMDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ViewReferencesDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ViewsDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ViewColumnsDataAccessLayer;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarElementsDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandDataAccessLayer;
using NORSAVAN.QueryDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.QueryConditionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.QueryViewFieldDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.QueryGroupDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AssemblyExtensionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ListingDataAccessLayer;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.SecurityQuestionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;
using NORSAVAN.UserSecurityQuestionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.UsersDataAccessLayer;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.LicensingDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.UserGroupsDataAccessLayer;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.ObjectDataAccessLayer;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.ComponentDataAccessLayer;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.SBInterfaceDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.NextIDNumberDataAccessLayer;
using NORSAVAN.NextIDNumberDataEntity;
namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        #region AB_ImportDALs

        private partial class AB_ImportDALs
        {
            #region PropCodeTables DAL

            /// <summary>
            /// Import-side DAL for property code values. It is built on the first read and then
            /// cached, and it works on the connection described by ap_ImportConnectionParms rather
            /// than the export one.
            /// </summary>
            public PropCodeValueDALForSQL PropCodeValueDalForSql
            {
                get
                {
                    // The null test is the only creation guard. Once the field holds an instance,
                    // that instance is returned unchanged, so setting the field back to null is
                    // the only way here to get a fresh DAL that picks up the current connection
                    // parameters.
                    if (_PropCodeValueDalForSql == null)
                    {
                        // The object initializer sets ap_RecreateConnnectionOnEveryCommand before
                        // the override call below runs, so the flag is already set when the
                        // connection parameters are applied.
                        _PropCodeValueDalForSql = new PropCodeValueDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        // Connection parameters are passed only here, at first creation. If
                        // AB_DataController.ap_ImportConnectionParms is reassigned later, the new
                        // value does not reach this cached instance.
                        _PropCodeValueDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _PropCodeValueDalForSql; 
                }

            }

            /// <summary>
            /// DAL for property types on the import side. It uses the same build-once steps as
            /// PropCodeValueDalForSql but has its own cached field, so the two properties never
            /// share an instance.
            /// </summary>
            public PropTypeDALForSQL PropTypeDalForSql
            {
                get
                {
                    if (_PropTypeDalForSql == null)
                    {
                        _PropTypeDalForSql = new PropTypeDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        // Whatever state ap_ImportConnectionParms is in at the first read is what
                        // this call receives. Nothing here repeats the call afterwards.
                        _PropTypeDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _PropTypeDalForSql;
                }

            }

            #endregion

            #region Options DAL

            /// <summary>
            /// Option reference DAL on the import connection, created lazily. Each option-related
            /// property below keeps its own instance, so the reconnect flag is set on each DAL
            /// separately.
            /// </summary>
            public OptionRefDALForSQL OptionRefDalForSql
            {
                get
                {
                    if (_OptionRefDalForSql == null)
                    {
                        _OptionRefDalForSql = new OptionRefDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _OptionRefDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _OptionRefDalForSql;
                }

            }

             /// <summary>
             /// Option tab DAL. It is set up the same way as the other import DALs: reconnect flag
             /// on, import connection parameters, and cached after the first read.
             /// </summary>
             public OptionTabDALForSQL OptionTabDalForSql
            {
                get
                {
                    if (_OptionTabDalForSql == null)
                    {
                        _OptionTabDalForSql = new OptionTabDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _OptionTabDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _OptionTabDalForSql;
                }

            }

             /// <summary>
             /// Group option DAL. The first read builds it, and every later read returns the cached
             /// object without applying the connection parameters again.
             /// </summary>
             public GroupOptionDALForSQL GroupOptionDalForSql
             {
                 get
                 {
                     if (_GroupOptionDalForSql == null)
                     {
                         _GroupOptionDalForSql = new GroupOptionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                         _GroupOptionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                     }
                     return _GroupOptionDalForSql;
                 }

             }

             /// <summary>
             /// Options DAL for the import connection, created on first use. Later reads return
             /// that instance.
             /// </summary>
             public OptionDALForSQL OptionDalForSql
             {
                 get
                 {
                     if (_OptionDalForSql == null)
                     {
                         _OptionDalForSql = new OptionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                         _OptionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                     }
                     return _OptionDalForSql;
                 }

             }

            /// <summary>
            /// Option value DAL. Like the other import properties, its first read is when it is
            /// created and when the import connection parameters are applied.
            /// </summary>
            public OptionValueDALForSQL OptionValueDalForSql
            {
                get
                {
                    if (_OptionValueDalForSql == null)
                    {
                        _OptionValueDalForSql = new OptionValueDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _OptionValueDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _OptionValueDalForSql;
                }

            }

            #endregion

            #region StandardRemarks DAL

            /// <summary>
            /// Standard remark DAL on the import connection. The notes, type reference and remark
            /// type DALs below follow the same pattern, each with its own cached field.
            /// </summary>
            public StandardRemarkDALForSQL StandardRemarkDalForSql
            {
                get
                {
                    if (_StandardRemarkDalForSql == null)
                    {
                        _StandardRemarkDalForSql = new StandardRemarkDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _StandardRemarkDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _StandardRemarkDalForSql;
                }

			}

            /// <summary>
            /// Standard remark notes DAL. It is built independently of StandardRemarkDalForSql, so
            /// reading one of the two properties does not create the other.
            /// </summary>
            public StandardRemarkNotesDALForSQL StandardRemarkNotesDalForSql
            {
                get
                {
                    if (_StandardRemarkNotesDalForSql == null)
                    {
                        _StandardRemarkNotesDalForSql = new StandardRemarkNotesDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _StandardRemarkNotesDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _StandardRemarkNotesDalForSql;
                }

            }

            /// <summary>
            /// Type reference DAL. It is created and connected on its first read and reused
            /// afterwards.
            /// </summary>
            public TypeReferenceDALForSQL TypeReferenceDalForSql
            {
                get
                {
                    if (_TypeReferenceDalForSql == null)
                    {
                        _TypeReferenceDalForSql = new TypeReferenceDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _TypeReferenceDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _TypeReferenceDalForSql;
                }

            }

            /// <summary>
            /// Remark type DAL, the last of the remark group. Its reconnect flag is set before the
            /// import parameters are applied.
            /// </summary>
            public RemarkTypeDALForSQL RemarkTypeDalForSql
            {
                get
                {
                    if (_RemarkTypeDalForSql == null)
                    {
                        _RemarkTypeDalForSql = new RemarkTypeDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _RemarkTypeDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _RemarkTypeDalForSql;
                }

            }

            #endregion

            #region Query DAL

            /// <summary>
            /// Query DAL on the import connection. The condition, view field and group DALs below
            /// are separate instances with the same lazy setup.
            /// </summary>
            public QueryDALForSQL QueryDalForSql
            {
                get
                {
                    if (_QueryDalForSql == null)
                    {
                        _QueryDalForSql = new QueryDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _QueryDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _QueryDalForSql;
                }

            }

            /// <summary>
            /// Query condition DAL, created on its first read.
            /// </summary>
            public QueryConditionDALForSQL QueryConditionDalForSql
            {
                get
                {
                    if (_QueryConditionDalForSql == null)
                    {
                        _QueryConditionDalForSql = new QueryConditionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _QueryConditionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _QueryConditionDalForSql;
                }

            }

            /// <summary>
            /// Query view field DAL. It is cached the same way as the other query DALs.
            /// </summary>
            public QueryViewFieldDALForSQL QueryViewFieldDalForSql
            {
                get
                {
                    if (_QueryViewFieldDalForSql == null)
                    {
                        _QueryViewFieldDalForSql = new QueryViewFieldDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _QueryViewFieldDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _QueryViewFieldDalForSql;
                }

            }

            /// <summary>
            /// Query group DAL. The first read creates it with the reconnect flag on and the import
            /// connection parameters.
            /// </summary>
            public QueryGroupDALForSQL QueryGroupDalForSql
            {
                get
                {
                    if (_QueryGroupDalForSql == null)
                    {
                        _QueryGroupDalForSql = new QueryGroupDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _QueryGroupDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _QueryGroupDalForSql;
                }

            }

            /// <summary>
            /// Assembly extension DAL, grouped with the query DALs. It is built on first read with
            /// the reconnect flag on and the import connection parameters.
            /// </summary>
            public AssemblyExtensionDALForSQL AssemblyExtensionForSql
            {
                get
                {
                    if (_AssemblyExtensionForSql == null)
                    {
                        _AssemblyExtensionForSql = new AssemblyExtensionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _AssemblyExtensionForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _AssemblyExtensionForSql;
                }

            }

            /// <summary>
            /// Listing DAL. Like its neighbours, it is created and connected to the import side
            /// only when first read.
            /// </summary>
            public ListingDALForSQL ListingForSql
            {
                get
                {
                    if (_ListingForSql == null)
                    {
                        _ListingForSql = new ListingDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ListingForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _ListingForSql;
                }

            }

            #endregion

            #region Security Question DAL

            /// <summary>
            /// Security question DAL for the import connection. It is built once and then cached.
            /// </summary>
            public SecurityQuestionDALForSQL SecurityQuestionDalForSql
            {
                get
                {
                    if (_SecurityQuestionDalForSql == null)
                    {
                        _SecurityQuestionDalForSql = new SecurityQuestionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _SecurityQuestionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }
                    return _SecurityQuestionDalForSql;
                }

            }

            #endregion

            #region User Security Question DAL

            /// <summary>
            /// User security question DAL, the last import-side getter. It keeps the same order:
            /// construct with the flag, apply the import parameters, cache, return.
            /// </summary>
            public UserSecurityQuestionDALForSQL UserSecurityQuestionDalForSql
            {
                get
                {
                    if (_UserSecurityQuestionDalForSql == null)
                    {
                        _UserSecurityQuestionDalForSql = new UserSecurityQuestionDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        // This is the single point where this DAL receives its connection
                        // parameters.
                        _UserSecurityQuestionDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms);
                    }

                    return _UserSecurityQuestionDalForSql;
                }

            }

            #endregion


        }
        #endregion
        #region AB_ExportDALs

        private partial class AB_ExportDALs
        {
            #region Licensing DAL

            /// <summary>
            /// Cached licensing DAL for the export side. It stays null until LicensingDalForSql is
            /// first read.
            /// </summary>
            private LicensingDALForSQL _LicensingDalForSql;
            /// <summary>
            /// This is the only export-side getter that sets ap_RecreateConnnectionOnEveryCommand.
            /// It takes ap_ExportConnectionParms, so its commands go to the export connection
            /// rather than the import one.
            /// </summary>
            public LicensingDALForSQL LicensingDalForSql
            {
                get
                {
                    if (_LicensingDalForSql == null)
                    {
                        _LicensingDalForSql = new LicensingDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        // Export parameters are applied once, at creation, so
                        // ap_ExportConnectionParms has to be set before this property is first
                        // read.
                        _LicensingDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _LicensingDalForSql;
                }

            }

            #endregion

            #region Security DAL

            /// <summary>
            /// Cached users DAL for the export side. It is null until UsersDalForSql is read.
            /// </summary>
            private UsersDALForSQL _UsersDalForSql;
            /// <summary>
            /// Unlike LicensingDalForSql, this DAL is created with a plain constructor, so
            /// ap_RecreateConnnectionOnEveryCommand keeps the default of UsersDALForSQL.
            /// </summary>
            public UsersDALForSQL UsersDalForSql
            {
                get
                {
                    if (_UsersDalForSql == null)
                    {
                        _UsersDalForSql = new UsersDALForSQL();
                        _UsersDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _UsersDalForSql;
                }

            }

            private UserGroupsDALForSQL _UserGroupsDalForSql;
            /// <summary>
            /// User groups DAL on the export connection. It is built without the reconnect flag and
            /// cached after the first read.
            /// </summary>
            public UserGroupsDALForSQL UserGroupsDalForSql
            {
                get
                {
                    if (_UserGroupsDalForSql == null)
                    {
                        _UserGroupsDalForSql = new UserGroupsDALForSQL();
                        _UserGroupsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _UserGroupsDalForSql;
                }

            }

            private FrameworkAuthDALForSQL _FrameworkAuthDalForSql;
            /// <summary>
            /// Framework authorisation DAL. It uses the same export-side setup as UsersDalForSql:
            /// plain constructor, export parameters, cached instance.
            /// </summary>
            public FrameworkAuthDALForSQL FrameworkAuthDalForSql
            {
                get
                {
                    if (_FrameworkAuthDalForSql == null)
                    {
                        _FrameworkAuthDalForSql = new FrameworkAuthDALForSQL();
                        _FrameworkAuthDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _FrameworkAuthDalForSql;
                }

            }

            private GroupUsersDALForSQL _GroupUsersDalForSql;
            /// <summary>
            /// Group users DAL for the export side. It is built lazily and keeps the default
            /// reconnect setting.
            /// </summary>
            public GroupUsersDALForSQL GroupUsersDalForSql
            {
                get
                {
                    if (_GroupUsersDalForSql == null)
                    {
                        _GroupUsersDalForSql = new GroupUsersDALForSQL();
                        _GroupUsersDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _GroupUsersDalForSql;
                }

            }

            #endregion

            #region Accelerator Master DAL
            private SystemMDALForSQL _SystemMDalForSql;
            /// <summary>
            /// SystemMDALForSQL instance on the export connection. It is created on first read and
            /// then reused.
            /// </summary>
            public SystemMDALForSQL SystemMDalForSql
            {
                get
                {
                    if (_SystemMDalForSql == null)
                    {
                        _SystemMDalForSql = new SystemMDALForSQL();
                        _SystemMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _SystemMDalForSql;
                }

            }

            private SystemApplicationDALForSQL _SystemApplicationDalForSql;
            /// <summary>
            /// System application DAL. Its export connection parameters are applied once, when it
            /// is first built.
            /// </summary>
            public SystemApplicationDALForSQL SystemApplicationDalForSql
            {
                get
                {
                    if (_SystemApplicationDalForSql == null)
                    {
                        _SystemApplicationDalForSql = new SystemApplicationDALForSQL();
                        _SystemApplicationDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _SystemApplicationDalForSql;
                }

            }

            private ApplicationMDALForSQL _ApplicationMDalForSql;
            /// <summary>
            /// ApplicationMDALForSQL instance for the export side, cached after creation.
            /// </summary>
            public ApplicationMDALForSQL ApplicationMDalForSql
            {
                get
                {
                    if (_ApplicationMDalForSql == null)
                    {
                        _ApplicationMDalForSql = new ApplicationMDALForSQL();
                        _ApplicationMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _ApplicationMDalForSql;
                }

            }

             private SystemAppModDALForSQL _SystemAppModDalForSql;
            /// <summary>
            /// System app module DAL, the last export getter with a body here. It keeps the default
            /// reconnect setting like the other security and master DALs.
            /// </summary>
            public SystemAppModDALForSQL SystemAppModDalForSql
            {
                get
                {
                    if (_SystemAppModDalForSql == null)
                    {
                        _SystemAppModDalForSql = new SystemAppModDALForSQL();
                        _SystemAppModDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ExportConnectionParms);
                    }
                    return _SystemAppModDalForSql;
                }

            }

            /// <summary>
            /// Each field from here down is a private DAL reference of AB_ExportDALs that starts as
            /// null, and none of the getters above reads or assigns it. AB_ImportDALs getters use
            /// fields with the same names, but private fields of AB_ExportDALs cannot be reached
            /// from that sibling class, so the two sets are separate storage.
            /// </summary>
            private ModuleMDALForSQL _ModuleMDalForSql;

            private ModuleExplorerDALForSQL _ModuleExplorerDalForSql;

            private ViewReferencesDALForSQL _ViewReferencesDalForSql;

            private ViewsDALForSQL _ViewsDalForSql;

            private ViewColumnsDALForSQL _ViewColumnsDalForSql;

            private AssignmentRefDALForSQL _AssignmentRefDalForSql;

            private CommandBarDALForSQL _CommandBarDalForSql;

            private CommandBarElementsDALForSQL _CommandBarElementsDalForSql;

            private CommandDALForSQL _CommandDalForSql;

            private SBInterfaceDALForSQL _SbInterfaceDalForSql;

            private ComponentDALForSQL _ComponentDalForSql;

            private ObjectDALForSQL _ObjectDalForSql;

            /// <summary>
            /// Property code table, value and type references for the export class. Each is null
            /// until something in AB_ExportDALs assigns it.
            /// </summary>
            private PropCodeTableDALForSQL _PropCodeTableDalForSql;

           private PropCodeValueDALForSQL _PropCodeValueDalForSql;

           private PropTypeDALForSQL _PropTypeDalForSql;

            /// <summary>
            /// Option-related DAL references. They are declared alongside the property code ones
            /// and start as null.
            /// </summary>
            private OptionRefDALForSQL _OptionRefDalForSql;

            private OptionTabDALForSQL _OptionTabDalForSql;

            private GroupOptionDALForSQL _GroupOptionDalForSql;

            private OptionDALForSQL _OptionDalForSql;

            private OptionValueDALForSQL _OptionValueDalForSql;

            /// <summary>
            /// Remark-related DAL references for the export class.
            /// </summary>
            private StandardRemarkDALForSQL _StandardRemarkDalForSql;

            private StandardRemarkNotesDALForSQL _StandardRemarkNotesDalForSql;

            private TypeReferenceDALForSQL _TypeReferenceDalForSql;

            private RemarkTypeDALForSQL _RemarkTypeDalForSql;
            /// <summary>
            /// NextIDNumber DAL reference, declared in the same region as the remark DALs. It is
            /// null until assigned.
            /// </summary>
            private NextIDNumberDALForSQL _NextIdNumberDalForSql;
            #endregion

            #region Query DAL

            /// <summary>
            /// Export-side query DAL references. They match the import query properties by name but
            /// hold separate instances.
            /// </summary>
            private QueryDALForSQL _QueryDalForSql;

            private QueryConditionDALForSQL _QueryConditionDalForSql;

            private QueryViewFieldDALForSQL _QueryViewFieldDalForSql;

            private QueryGroupDALForSQL _QueryGroupDalForSql;

            private AssemblyExtensionDALForSQL _AssemblyExtensionForSql;

            private ListingDALForSQL _ListingForSql;
            #endregion

            #region Security Question DAL

            /// <summary>
            /// Security question DAL reference for the export class. It is null until assigned.
            /// </summary>
            private SecurityQuestionDALForSQL _SecurityQuestionDalForSql;

            #endregion

            #region User Security Question DAL

            /// <summary>
            /// User security question DAL reference. Like the other fields below the getters, it
            /// has no lazy creation step in this class.
            /// </summary>
            private UserSecurityQuestionDALForSQL _UserSecurityQuestionDalForSql;

            #endregion
        }
        #endregion
    }
}

/*
 * Supplies SQL data access objects for an import and uses one of them to write a next-ID entry.
 * _makeNextIDTableEntries builds a NextIDNumberEntity, wraps it in update arguments and passes it
 * to am_Update on the NextIdNumberDalForSql property of _importDals. The nested AB_ImportDALs
 * holder creates each data access object lazily: a property getter builds it on its first read,
 * sets it to recreate its connection on every command and overrides its connection parameters with
 * AB_DataController.ap_ImportConnectionParms. Later reads return the stored instance. The override
 * runs only once per object, when it is created, so the import connection parameters should be in
 * place before the first read of any property.
 */
using System.Data.SqlClient;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using NORSAVAN.ApplicationMDataAccessLayer;
using NORSAVAN.AssemblyExtensionDataAccessLayer;
using NORSAVAN.AssignmentRefDataAccessLayer;
using NORSAVAN.CommandBarDataAccessLayer;
using NORSAVAN.CommandBarElementsDataAccessLayer;
using NORSAVAN.CommandDataAccessLayer;
using NORSAVAN.ComponentDataAccessLayer;
using NORSAVAN.FrameworkAuthDataAccessLayer;
using NORSAVAN.GroupOptionDataAccessLayer;
using NORSAVAN.GroupUsersDataAccessLayer;
using NORSAVAN.InitSettingDataAccessLayer;
using NORSAVAN.LicensingDataAccessLayer;
using NORSAVAN.ListingDataAccessLayer;
using NORSAVAN.ModuleExplorerDataAccessLayer;
using NORSAVAN.ModuleMDataAccessLayer;
using NORSAVAN.NextIDNumberDataAccessLayer;
using NORSAVAN.ObjectDataAccessLayer;
using NORSAVAN.OptionDataAccessLayer;
using NORSAVAN.OptionRefDataAccessLayer;
using NORSAVAN.OptionTabDataAccessLayer;
using NORSAVAN.OptionValueDataAccessLayer;
using NORSAVAN.PropCodeTableDataAccessLayer;
using NORSAVAN.PropCodeValueDataAccessLayer;
using NORSAVAN.PropTypeDataAccessLayer;
using NORSAVAN.QueryConditionDataAccessLayer;
using NORSAVAN.QueryDataAccessLayer;
using NORSAVAN.QueryGroupDataAccessLayer;
using NORSAVAN.QueryViewFieldDataAccessLayer;
using NORSAVAN.RemarkTypeDataAccessLayer;
using NORSAVAN.SBInterfaceDataAccessLayer;
using NORSAVAN.SecurityQuestionDataAccessLayer;
using NORSAVAN.StandardRemarkDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemMDataAccessLayer;
using NORSAVAN.TypeReferenceDataAccessLayer;
using NORSAVAN.UserGroupsDataAccessLayer;
using NORSAVAN.UsersDataAccessLayer;
using NORSAVAN.UserSecurityQuestionDataAccessLayer;
using NORSAVAN.ViewColumnsDataAccessLayer;
using NORSAVAN.ViewReferencesDataAccessLayer;
using NORSAVAN.ViewsDataAccessLayer;

using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.InitSettingDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.ObjectDataEntity;
using System.Windows;
using NORSAVAN.AcceleratorShared;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.GroupUsersDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ComponentDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using OBMERA.Core.NORSAVAN.DataController;
namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        #region Private DALs
        #endregion Private DALs

        /// <summary>
        /// Records a next-ID counter for the pair numberFieldName and numberSubFieldName, with id
        /// as its last used value and a step of 1. For example, a call with id 250 sends an entity
        /// with NumberLastUnitValue 250 and NumberIncrementUnitValue 1 to the import database. The
        /// method returns nothing and has no catch, so any exception from building the entity or
        /// from am_Update reaches the caller.
        /// </summary>
        private void _makeNextIDTableEntries(string numberFieldName, string numberSubFieldName, int id)
        {
            // The entity is built inline with an object initializer, and the three trailing
            // constructor arguments of the update arguments are all passed as empty strings. Only
            // these four entity members are set here; any other member keeps the value it gets
            // from the NextIDNumberEntity constructor.
            AB_UpdateInputArgs<NextIDNumberEntity> updateNextId = new AB_UpdateInputArgs<NextIDNumberEntity>(new NextIDNumberEntity()
            {
                NumberFieldName = numberFieldName,
                NumberSubFieldName = numberSubFieldName,
                NumberIncrementUnitValue = 1,
                NumberLastUnitValue = id
            }, string.Empty, string.Empty, string.Empty);
            // Reading NextIdNumberDalForSql creates the data access object on the first call and
            // points it at the import connection parameters. Later calls reuse the same object, so
            // every next-ID update made through this method goes through that single instance.
            _importDals.NextIdNumberDalForSql.am_Update(updateNextId);
        }
        private partial class AB_ImportDALs
        {
            #region Private Members
            /// <summary>
            /// Backing fields for the lazily created data access objects. Each one stays null until
            /// its matching property getter is first read. The getter then assigns a configured
            /// instance, and the field keeps that instance for the lifetime of the holder.
            /// </summary>
            private InitSettingDALForSQL _InitSettingDalForSql;
            private LicensingDALForSQL _LicensingDalForSql;
            private SystemMDALForSQL _SystemMDalForSql;
            private SystemApplicationDALForSQL _SystemApplicationDalForSql;
            private ApplicationMDALForSQL _ApplicationMDalForSql;
            private SystemAppModDALForSQL _SystemAppModDalForSql;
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
            private UsersDALForSQL _UsersDalForSql;
            private UserGroupsDALForSQL _UserGroupsDalForSql;
            private FrameworkAuthDALForSQL _FrameworkAuthDalForSql;
            private GroupUsersDALForSQL _GroupUsersDalForSql;
            private NextIDNumberDALForSQL _NextIdNumberDalForSql;
            private ComponentDALForSQL _ComponentDalForSql;
            private ObjectDALForSQL _ObjectDalForSql;
            private PropCodeTableDALForSQL _PropCodeTableDalForSql;
            private PropCodeValueDALForSQL _PropCodeValueDalForSql;
            private PropTypeDALForSQL _PropTypeDalForSql;
            private OptionRefDALForSQL _OptionRefDalForSql;
            private OptionTabDALForSQL _OptionTabDalForSql;
            private GroupOptionDALForSQL _GroupOptionDalForSql;
            private OptionDALForSQL _OptionDalForSql;
            private OptionValueDALForSQL _OptionValueDalForSql;
            private StandardRemarkDALForSQL _StandardRemarkDalForSql;
            private StandardRemarkNotesDALForSQL _StandardRemarkNotesDalForSql;
            private TypeReferenceDALForSQL _TypeReferenceDalForSql;
            private RemarkTypeDALForSQL _RemarkTypeDalForSql;
            private QueryDALForSQL _QueryDalForSql;
            private QueryConditionDALForSQL _QueryConditionDalForSql;
            private QueryViewFieldDALForSQL _QueryViewFieldDalForSql;
            private QueryGroupDALForSQL _QueryGroupDalForSql;
            private AssemblyExtensionDALForSQL _AssemblyExtensionForSql;
            private ListingDALForSQL _ListingForSql;
            private SecurityQuestionDALForSQL _SecurityQuestionDalForSql;
            private UserSecurityQuestionDALForSQL _UserSecurityQuestionDalForSql;
            #endregion Private Members

            #region Public Member
            /// <summary>
            /// Returns the InitSetting data access object. It is built on the first read and reused
            /// after that. Every getter below follows this same three-step pattern: check for null,
            /// create and configure the object, then return the stored instance.
            /// </summary>
            public InitSettingDALForSQL InitSettingDalForSql
            {
                get
                {
                    // The null check makes creation happen only once. Without it, each read would
                    // build a new object, repeat the connection override and drop any state held
                    // by the earlier instance.
                    if (_InitSettingDalForSql == null)
                    {
                        // The recreate-on-every-command flag is set in the object initializer, so
                        // it is already true before the connection override runs on the next line
                        // and before any command is issued.
                        _InitSettingDalForSql = new InitSettingDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        // Points the object at the import connection parameters held by
                        // AB_DataController rather than whatever defaults the class would
                        // otherwise use. The second argument is passed as false in every getter
                        // here.
                        _InitSettingDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    // Returns the cached instance, so every caller shares the same configured
                    // object.
                    return _InitSettingDalForSql;
                }
            }

            /// <summary>
            /// Licensing data access object, created on its first read with the import connection
            /// parameters and returned from the cached field afterwards.
            /// </summary>
            public LicensingDALForSQL LicensingDalForSql
            {
                get
                {
                    if (_LicensingDalForSql == null)
                    {
                        _LicensingDalForSql = new LicensingDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _LicensingDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _LicensingDalForSql;
                }
            }
            /// <summary>
            /// SystemM data access object. It uses the same lazy creation, recreates its connection
            /// per command and is pointed at the import connection.
            /// </summary>
            public SystemMDALForSQL SystemMDalForSql
            {
                get
                {
                    if (_SystemMDalForSql == null)
                    {
                        _SystemMDalForSql = new SystemMDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _SystemMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _SystemMDalForSql;
                }
            }
            /// <summary>
            /// SystemApplication data access object, built once on its first read and configured
            /// for the import connection like the other getters.
            /// </summary>
            public SystemApplicationDALForSQL SystemApplicationDalForSql
            {
                get
                {
                    if (_SystemApplicationDalForSql == null)
                    {
                        _SystemApplicationDalForSql = new SystemApplicationDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _SystemApplicationDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _SystemApplicationDalForSql;
                }
            }
            /// <summary>
            /// ApplicationM data access object. The first read creates and configures it, and later
            /// reads return the same instance.
            /// </summary>
            public ApplicationMDALForSQL ApplicationMDalForSql
            {
                get
                {
                    if (_ApplicationMDalForSql == null)
                    {
                        _ApplicationMDalForSql = new ApplicationMDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ApplicationMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ApplicationMDalForSql;
                }
            }
            /// <summary>
            /// SystemAppMod data access object, lazily created with the recreate-per-command flag
            /// and the import connection override.
            /// </summary>
            public SystemAppModDALForSQL SystemAppModDalForSql
            {
                get
                {
                    if (_SystemAppModDalForSql == null)
                    {
                        _SystemAppModDalForSql = new SystemAppModDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _SystemAppModDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _SystemAppModDalForSql;
                }
            }
            /// <summary>
            /// ModuleM data access object, built on its first read and reused afterwards with the
            /// import connection parameters.
            /// </summary>
            public ModuleMDALForSQL ModuleMDalForSql
            {
                get
                {
                    if (_ModuleMDalForSql == null)
                    {
                        _ModuleMDalForSql = new ModuleMDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ModuleMDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ModuleMDalForSql;
                }
            }
            /// <summary>
            /// ModuleExplorer data access object. It is created once, set to recreate its
            /// connection for every command and bound to the import connection.
            /// </summary>
            public ModuleExplorerDALForSQL ModuleExplorerDalForSql
            {
                get
                {
                    if (_ModuleExplorerDalForSql == null)
                    {
                        _ModuleExplorerDalForSql = new ModuleExplorerDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ModuleExplorerDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ModuleExplorerDalForSql;
                }
            }
            /// <summary>
            /// ViewReferences data access object, lazily created and configured for the import
            /// connection in the same order as the others.
            /// </summary>
            public ViewReferencesDALForSQL ViewReferencesDalForSql
            {
                get
                {
                    if (_ViewReferencesDalForSql == null)
                    {
                        _ViewReferencesDalForSql = new ViewReferencesDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ViewReferencesDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ViewReferencesDalForSql;
                }
            }
            /// <summary>
            /// Views data access object, built on its first read with the import connection
            /// override and then cached.
            /// </summary>
            public ViewsDALForSQL ViewsDalForSql
            {
                get
                {
                    if (_ViewsDalForSql == null)
                    {
                        _ViewsDalForSql = new ViewsDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ViewsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ViewsDalForSql;
                }
            }
            /// <summary>
            /// ViewColumns data access object. The first read creates it, and each later read
            /// returns the stored instance.
            /// </summary>
            public ViewColumnsDALForSQL ViewColumnsDalForSql
            {
                get
                {
                    if (_ViewColumnsDalForSql == null)
                    {
                        _ViewColumnsDalForSql = new ViewColumnsDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ViewColumnsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ViewColumnsDalForSql;
                }
            }
            /// <summary>
            /// AssignmentRef data access object, created lazily and pointed at the import
            /// connection parameters.
            /// </summary>
            public AssignmentRefDALForSQL AssignmentRefDalForSql
            {
                get
                {
                    if (_AssignmentRefDalForSql == null)
                    {
                        _AssignmentRefDalForSql = new AssignmentRefDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _AssignmentRefDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _AssignmentRefDalForSql;
                }
            }
            /// <summary>
            /// CommandBar data access object, built once and set to recreate its connection on
            /// every command.
            /// </summary>
            public CommandBarDALForSQL CommandBarDalForSql
            {
                get
                {
                    if (_CommandBarDalForSql == null)
                    {
                        _CommandBarDalForSql = new CommandBarDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _CommandBarDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _CommandBarDalForSql;
                }
            }
            /// <summary>
            /// CommandBarElements data access object, lazily created and bound to the import
            /// connection like the other getters.
            /// </summary>
            public CommandBarElementsDALForSQL CommandBarElementsDalForSql
            {
                get
                {
                    if (_CommandBarElementsDalForSql == null)
                    {
                        _CommandBarElementsDalForSql = new CommandBarElementsDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _CommandBarElementsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _CommandBarElementsDalForSql;
                }
            }
            /// <summary>
            /// Command data access object, created on its first read and reused from the cached
            /// field afterwards.
            /// </summary>
            public CommandDALForSQL CommandDalForSql
            {
                get
                {
                    if (_CommandDalForSql == null)
                    {
                        _CommandDalForSql = new CommandDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _CommandDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _CommandDalForSql;
                }
            }
            /// <summary>
            /// SBInterface data access object, built once with the import connection override. It
            /// is stored in _SbInterfaceDalForSql.
            /// </summary>
            public SBInterfaceDALForSQL SbInterfaceDalForSql
            {
                get
                {
                    if (_SbInterfaceDalForSql == null)
                    {
                        _SbInterfaceDalForSql = new SBInterfaceDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _SbInterfaceDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _SbInterfaceDalForSql;
                }
            }
            /// <summary>
            /// Users data access object, lazily created and configured for the import connection.
            /// </summary>
            public UsersDALForSQL UsersDalForSql
            {
                get
                {
                    if (_UsersDalForSql == null)
                    {
                        _UsersDalForSql = new UsersDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _UsersDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _UsersDalForSql;
                }
            }
            /// <summary>
            /// UserGroups data access object, built on its first read and returned from the cache
            /// after that.
            /// </summary>
            public UserGroupsDALForSQL UserGroupsDalForSql
            {
                get
                {
                    if (_UserGroupsDalForSql == null)
                    {
                        _UserGroupsDalForSql = new UserGroupsDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _UserGroupsDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _UserGroupsDalForSql;
                }
            }
            /// <summary>
            /// FrameworkAuth data access object, created once with the recreate-per-command flag
            /// and the import connection override.
            /// </summary>
            public FrameworkAuthDALForSQL FrameworkAuthDalForSql
            {
                get
                {
                    if (_FrameworkAuthDalForSql == null)
                    {
                        _FrameworkAuthDalForSql = new FrameworkAuthDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _FrameworkAuthDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _FrameworkAuthDalForSql;
                }
            }
            /// <summary>
            /// GroupUsers data access object, lazily created and bound to the import connection
            /// parameters.
            /// </summary>
            public GroupUsersDALForSQL GroupUsersDalForSql
            {
                get
                {
                    if (_GroupUsersDalForSql == null)
                    {
                        _GroupUsersDalForSql = new GroupUsersDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _GroupUsersDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _GroupUsersDalForSql;
                }
            }
            /// <summary>
            /// NextIDNumber data access object. _makeNextIDTableEntries reaches it through this
            /// getter, so the first next-ID update triggers its creation and its connection
            /// override.
            /// </summary>
            public NextIDNumberDALForSQL NextIdNumberDalForSql
            {
                get
                {
                    if (_NextIdNumberDalForSql == null)
                    {
                        _NextIdNumberDalForSql = new NextIDNumberDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _NextIdNumberDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _NextIdNumberDalForSql;
                }
            }
            /// <summary>
            /// Component data access object, built on its first read with the import connection
            /// parameters and then cached.
            /// </summary>
            public ComponentDALForSQL ComponentDalForSql
            {
                get
                {
                    if (_ComponentDalForSql == null)
                    {
                        _ComponentDalForSql = new ComponentDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ComponentDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ComponentDalForSql;
                }
            }
            /// <summary>
            /// Object data access object, lazily created, set to recreate its connection per
            /// command and pointed at the import connection.
            /// </summary>
            public ObjectDALForSQL ObjectDalForSql
            {
                get
                {
                    if (_ObjectDalForSql == null)
                    {
                        _ObjectDalForSql = new ObjectDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _ObjectDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _ObjectDalForSql;
                }
            }
            /// <summary>
            /// PropCodeTable data access object, created once on its first read and reused
            /// afterwards, configured for the import connection like every other getter.
            /// </summary>
            public PropCodeTableDALForSQL PropCodeTableDalForSql
            {
                get
                {
                    if (_PropCodeTableDalForSql == null)
                    {
                        _PropCodeTableDalForSql = new PropCodeTableDALForSQL { ap_RecreateConnnectionOnEveryCommand = true };
                        _PropCodeTableDalForSql.am_ConnectionParmsManualOverride(AB_DataController.ap_ImportConnectionParms,false);
                    }

                    return _PropCodeTableDalForSql;
                }
            }
            #endregion Public Member
        }
    }
}

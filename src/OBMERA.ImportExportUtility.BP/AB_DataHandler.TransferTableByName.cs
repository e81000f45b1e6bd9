using System;
using System.Linq;
using NORSAVAN.GroupUsersDataEntity;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.FrameworkAuthDataEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataEntity;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.ComponentDataEntity;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.AcceleratorShared.Properties;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
#if DEBUG
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
#endif
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Reflection;
using OBMERA.Core.NORSAVAN.DataController;
namespace OBMERA.ImportExportUtility.BP
{
    /// <summary>
    /// Data handler for transferring from the source to target data engines
    /// </summary>
    public partial class AB_DataHandler
    {
        #region private
        private void _transferTable(AB_DBTableEntity tableEntity)
        {
            switch (tableEntity.ap_TableName)
            {
                case "FWUS":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new UsersEntity();
                        var selectArgs = new AB_SelectInputArgs<UsersEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.UsersDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<UsersEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.UsersDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<UsersEntity>(qryEntity));
                            var batchInsertArgs = new AB_BatchInsertInputArgs<UsersEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 10 };

                                _importDals.UsersDalForSql.am_BatchInsert(batchInsertArgs);
                            var maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.UserIDID < 90000000).OrderBy(x => x.UserIDID).Select(x => x.UserIDID).LastOrDefault();
                            if (maxValue != null)
                            {
                                _makeNextIDTableEntries("FWSYNO", "FWUSID", maxValue.Value);
                            }
                        }
                    }
                    break;
                case "FWUG":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new UserGroupsEntity();
                        var selectArgs = new AB_SelectInputArgs<UserGroupsEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.UserGroupsDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<UserGroupsEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.UserGroupsDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<UserGroupsEntity>(qryEntity));
                            var batchInsertArgs = new AB_BatchInsertInputArgs<UserGroupsEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.UserGroupsDalForSql.am_BatchInsert(batchInsertArgs);
                            var maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.GroupID < 90000000).OrderBy(x => x.GroupID).Select(x => x.GroupID).LastOrDefault();
                            if (maxValue != null)
                            {
                                _makeNextIDTableEntries("FWUGID", "FWUGID", maxValue.Value);
                            }
                        }
                    }
                    break;
                case "FWGU":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new GroupUsersEntity();
                        var selectArgs = new AB_SelectInputArgs<GroupUsersEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.GroupUsersDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<GroupUsersEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.GroupUsersDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<GroupUsersEntity>(qryEntity));
                            var batchInsertArgs = new AB_BatchInsertInputArgs<GroupUsersEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.GroupUsersDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWFA":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new FrameworkAuthEntity();
                        var selectArgs = new AB_SelectInputArgs<FrameworkAuthEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.FrameworkAuthDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<FrameworkAuthEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.FrameworkAuthDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<FrameworkAuthEntity>(qryEntity));
                            var batchInsertArgs = new AB_BatchInsertInputArgs<FrameworkAuthEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.FrameworkAuthDalForSql.am_BatchInsert(batchInsertArgs);
                            var maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.AuthorizationID < 90000000).OrderBy(x => x.AuthorizationID).Select(x => x.AuthorizationID).LastOrDefault();
                            if (maxValue != null)
                            {
                                _makeNextIDTableEntries("FWFAID", "FWFAID", maxValue.Value);
                            }
                        }
                    }
                    break;
                case "FWOJ":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new ObjectEntity();
                        var selectArgs = new AB_SelectInputArgs<ObjectEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ObjectDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<ObjectEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ObjectDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<ObjectEntity>(qryEntity));
                            var batchInsertArgs = new AB_BatchInsertInputArgs<ObjectEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.ObjectDalForSql.am_BatchInsert(batchInsertArgs);
                            var maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.ObjectID < 90000000).OrderBy(x => x.ObjectID).Select(x => x.ObjectID).LastOrDefault();
                            if (maxValue != null)
                            {
                                _makeNextIDTableEntries("FWSYNO", "FWOJID", maxValue.Value);
                            }
                        }
                    }
                    break;
                case "FWPB":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new PropCodeTableEntity();
                        var selectArgs = new AB_SelectInputArgs<PropCodeTableEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.PropCodeTableDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<PropCodeTableEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.PropCodeTableDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<PropCodeTableEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<PropCodeTableEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.PropCodeTableDalForSql.am_BatchInsert(batchInsertArgs);
                            int maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.PropertyCodeTableID < 90000000).OrderBy(x => x.PropertyCodeTableID).Select(x => x.PropertyCodeTableID).LastOrDefault();
                            if (maxValue != 0)
                            {
                                _makeNextIDTableEntries("FWSYNO", "FWPBID", maxValue);
                            }
                        }
                    }
                    break;
                case "FWPV":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new PropCodeValueEntity();
                        var selectArgs = new AB_SelectInputArgs<PropCodeValueEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.PropCodeValueDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<PropCodeValueEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.PropCodeValueDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<PropCodeValueEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<PropCodeValueEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.PropCodeValueDalForSql.am_BatchInsert(batchInsertArgs);
                            int maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.PropertyCodeValueID < 90000000).OrderBy(x => x.PropertyCodeValueID).Select(x => x.PropertyCodeValueID).LastOrDefault();
                            if (maxValue != 0)
                            {
                                _makeNextIDTableEntries("FWSYNO", "FWPVID", maxValue);
                            }
                        }
                    }
                    break;
                case "FWPT":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new PropTypeEntity();
                        var selectArgs = new AB_SelectInputArgs<PropTypeEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.PropTypeDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<PropTypeEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.PropTypeDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<PropTypeEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<PropTypeEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.PropTypeDalForSql.am_BatchInsert(batchInsertArgs);
                            int maxValue = selectReturnArgs.ap_RecordSet.Where(x => x.PropertyTypeID < 90000000).OrderBy(x => x.PropertyTypeID).Select(x => x.PropertyTypeID).LastOrDefault();
                            if (maxValue != 0)
                            {
                                _makeNextIDTableEntries("FWSYNO", "FWPTID", maxValue);
                            }
                        }
                    }
                    break;
                case "FWOR":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_OptionRefEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_OptionRefEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.OptionRefDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_OptionRefEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.OptionRefDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_OptionRefEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionRefEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.OptionRefDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWOG":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_OptionTabEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_OptionTabEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.OptionTabDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_OptionTabEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.OptionTabDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_OptionTabEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionTabEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.OptionTabDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWGR":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_GroupOptionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_GroupOptionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.GroupOptionDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_GroupOptionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.GroupOptionDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_GroupOptionEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_GroupOptionEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.GroupOptionDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWOP":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_OptionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_OptionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.OptionDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_OptionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.OptionDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_OptionEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.OptionDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWOV":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_OptionValueEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_OptionValueEntity>("FWOP",
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.OptionValueDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_OptionValueEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.OptionValueDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_OptionValueEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_OptionValueEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.OptionValueDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWAP":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ApplicationEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_ApplicationEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ApplicationMDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ApplicationEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ApplicationMDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ApplicationEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ApplicationEntity>(selectReturnArgs.ap_RecordSet){ap_RecordsPerBatch = 1};
                            _importDals.ApplicationMDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWCM":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_CommandEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_CommandEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.CommandDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_CommandEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.CommandDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_CommandEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.CommandDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWBC":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_CommandBarEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_CommandBarEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.CommandBarDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_CommandBarEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.CommandBarDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_CommandBarEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandBarEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.CommandBarDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWBR":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AssignmentRefEntity();
                        var selectArgs = new AB_SelectInputArgs<AssignmentRefEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.AssignmentRefDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AssignmentRefEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.AssignmentRefDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AssignmentRefEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AssignmentRefEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.AssignmentRefDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWBE":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_CommandBarElementEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_CommandBarElementEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.CommandBarElementsDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_CommandBarElementEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.CommandBarElementsDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_CommandBarElementEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_CommandBarElementEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.CommandBarElementsDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWMD":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ModuleEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_ModuleEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ModuleMDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ModuleEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ModuleMDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ModuleEntity>(new AB_ModuleEntity() { ModuleNumber = 0 }) { ap_Query = new AB_Query() });
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100 };
                            _importDals.ModuleMDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWAS":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_AssemblyExtensionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_AssemblyExtensionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.AssemblyExtensionForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_AssemblyExtensionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.AssemblyExtensionForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_AssemblyExtensionEntity>(new AB_AssemblyExtensionEntity()) { ap_Query = new AB_Query() });
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_AssemblyExtensionEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100 };
                            _importDals.AssemblyExtensionForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWLI":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new ListingEntity();
                        var selectArgs = new AB_SelectInputArgs<ListingEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ListingForSql.am_Select(selectArgs) as AB_SelectReturnArgs<ListingEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ListingForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<ListingEntity>(new ListingEntity()) { ap_Query = new AB_Query() });
                            var batchInsertArgs = new AB_BatchInsertInputArgs<ListingEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100 };
                            _importDals.ListingForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWME":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ModuleExplorerEntity();
                        var qry = qryEntity.am_BuildDefaultQuery(AB_BuildQueryOptions.IncludeAllColumns);
                        var selectArgs = new AB_SelectInputArgs<AB_ModuleExplorerEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qry,
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ModuleExplorerDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ModuleExplorerEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ModuleExplorerDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ModuleExplorerEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleExplorerEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.ModuleExplorerDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSY":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_SystemEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_SystemEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.SystemMDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_SystemEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.SystemMDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_SystemEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_SystemEntity>(selectReturnArgs.ap_RecordSet){ap_RecordsPerBatch = 1};
                            _importDals.SystemMDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSA":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new SystemApplicationEntity();
                        var selectArgs = new AB_SelectInputArgs<SystemApplicationEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.SystemApplicationDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<SystemApplicationEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.SystemApplicationDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemApplicationEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<SystemApplicationEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.SystemApplicationDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSM":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new SystemAppModEntity();
                        var selectArgs = new AB_SelectInputArgs<SystemAppModEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.SystemAppModDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<SystemAppModEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.SystemAppModDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<SystemAppModEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<SystemAppModEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.SystemAppModDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSB":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_StandardBaseInterfaceEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_StandardBaseInterfaceEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.SbInterfaceDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_StandardBaseInterfaceEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.SbInterfaceDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_StandardBaseInterfaceEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_StandardBaseInterfaceEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.SbInterfaceDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWVW":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ModuleExplorerViewEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ViewsDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ViewsDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ModuleExplorerViewEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ModuleExplorerViewEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.ViewsDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSV":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ViewColumnEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ViewColumnsDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ViewColumnEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ViewColumnsDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ViewColumnEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ViewColumnEntity>(selectReturnArgs.ap_RecordSet) {ap_RecordsPerBatch = 200};
                            _importDals.ViewColumnsDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWRW":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_ViewReferenceEntity();
                        var qry = new AB_Query();
                        qry.am_AddWhereClause(AB_ViewReferenceEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
                        var selectArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             null,
                                                                             qry,
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ViewReferencesDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_ViewReferenceEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ViewReferencesDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_ViewReferenceEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_ViewReferenceEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.ViewReferencesDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSK":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new StandardRemarkEntity();
                        var selectArgs = new AB_SelectInputArgs<StandardRemarkEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.StandardRemarkDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<StandardRemarkEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.StandardRemarkDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<StandardRemarkEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<StandardRemarkEntity>(selectReturnArgs.ap_RecordSet);
                            var batchInsertReturnArgs =
                                _importDals.StandardRemarkDalForSql.am_BatchInsert(batchInsertArgs);

                            if (batchInsertReturnArgs.ap_ReturnCode != "OK")
                            {
                                string returnCodes = string.Join(", ", batchInsertReturnArgs.ap_Messages);
                                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name,
                                                                            AB_LogLevel.Error,
                                                                            MethodInfo.GetCurrentMethod().Name,
                                                                            returnCodes);

                            }
                        }
                    }
                    break;
                case "FWSN":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new StandardRemarkNotesEntity();
                        var selectArgs = new AB_SelectInputArgs<StandardRemarkNotesEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.StandardRemarkNotesDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<StandardRemarkNotesEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.StandardRemarkNotesDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<StandardRemarkNotesEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<StandardRemarkNotesEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.StandardRemarkNotesDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWRT":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new RemarkTypeEntity();
                        var selectArgs = new AB_SelectInputArgs<RemarkTypeEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.RemarkTypeDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<RemarkTypeEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.RemarkTypeDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<RemarkTypeEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<RemarkTypeEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.RemarkTypeDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWTR":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new TypeReferenceEntity();
                        var selectArgs = new AB_SelectInputArgs<TypeReferenceEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.TypeReferenceDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<TypeReferenceEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.TypeReferenceDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<TypeReferenceEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<TypeReferenceEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.TypeReferenceDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWNO":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new NextIDNumberEntity();
                        var selectArgs = new AB_SelectInputArgs<NextIDNumberEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.NextIdNumberDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<NextIDNumberEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.NextIdNumberDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<NextIDNumberEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<NextIDNumberEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.NextIdNumberDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWCP":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new ComponentEntity();
                        var selectArgs = new AB_SelectInputArgs<ComponentEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.ComponentDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<ComponentEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.ComponentDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<ComponentEntity>(qryEntity){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<ComponentEntity>(selectReturnArgs.ap_RecordSet);
                            _importDals.ComponentDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWQY":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_QueryEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_QueryEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.QueryDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_QueryEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.QueryDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_QueryEntity>(new AB_QueryEntity()){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_QueryEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 1};
                            _importDals.QueryDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWQC":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_QueryConditionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_QueryConditionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.QueryConditionDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_QueryConditionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.QueryConditionDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_QueryConditionEntity>(new AB_QueryConditionEntity()){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_QueryConditionEntity>(selectReturnArgs.ap_RecordSet) {ap_RecordsPerBatch = 1};
                            _importDals.QueryConditionDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWQF":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_QueryViewFieldEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_QueryViewFieldEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.QueryViewFieldDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_QueryViewFieldEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.QueryViewFieldDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_QueryViewFieldEntity>(new AB_QueryViewFieldEntity()){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_QueryViewFieldEntity>(selectReturnArgs.ap_RecordSet) {ap_RecordsPerBatch = 1};
                            _importDals.QueryViewFieldDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWQG":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_QueryGroupEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_QueryGroupEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.QueryGroupDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_QueryGroupEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.QueryGroupDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_QueryGroupEntity>(new AB_QueryGroupEntity()){ap_Query = new AB_Query()});
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_QueryGroupEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100};
                            _importDals.QueryGroupDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWSQ":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_SecurityQuestionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_SecurityQuestionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.SecurityQuestionDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_SecurityQuestionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.SecurityQuestionDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_SecurityQuestionEntity>(new AB_SecurityQuestionEntity()) { ap_Query = new AB_Query() });
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_SecurityQuestionEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100};
                            _importDals.SecurityQuestionDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                case "FWUQ":
                    {
                        _StatusUpdated(string.Format(MessageResource.TransferringMessage, tableEntity.ap_TableName, tableEntity.ap_TableDescription));
                        var qryEntity = new AB_UserSecurityQuestionEntity();
                        var selectArgs = new AB_SelectInputArgs<AB_UserSecurityQuestionEntity>(tableEntity.ap_TableName,
                                                                             AB_SearchMethods.SelectAll,
                                                                             qryEntity,
                                                                             qryEntity.am_BuildDefaultQuery(),
                                                                             Int32.MaxValue);
                        var selectReturnArgs =
                            _exportDals.UserSecurityQuestionDalForSql.am_Select(selectArgs) as AB_SelectReturnArgs<AB_UserSecurityQuestionEntity>;
                        if (selectReturnArgs.ap_ReturnCode == "OK")
                        {
                            _importDals.UserSecurityQuestionDalForSql.am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_UserSecurityQuestionEntity>(new AB_UserSecurityQuestionEntity()) { ap_Query = new AB_Query() });
                            var batchInsertArgs = new AB_BatchInsertInputArgs<AB_UserSecurityQuestionEntity>(selectReturnArgs.ap_RecordSet) { ap_RecordsPerBatch = 100};
                            _importDals.UserSecurityQuestionDalForSql.am_BatchInsert(batchInsertArgs);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

/*
 * Copies systems and property code tables from an export-source database to an import-destination
 * database, using the two DAL sets held in the fields. Each transfer first reads the record from
 * the source. It then checks the destination for a row with the same key and, if one is found,
 * reads and deletes that copy before importing. The collection methods run the single-item
 * transfers in order, then report "Ready" through the status event, which also writes a log entry,
 * and raise the completion event. The class also compares source and destination version data,
 * tests connections and can rebuild both DAL sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.SystemAppModDataEntity;

namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        /// <summary>
        /// DALs for the destination side; the existence checks and the deletes all run against this
        /// set.
        /// </summary>
        private AB_ImportDALs _importDals;
        /// <summary>
        /// DALs for the export-source side. am_ResetDALs replaces this set and the import set
        /// together.
        /// </summary>
        private AB_ExportDALs _exportDals;

        /// <summary>
        /// Raised by _StatusUpdated with each status text; subscribers receive the message wrapped
        /// in AB_StatusUpdatedEventArgs.
        /// </summary>
        public event EventHandler<AB_StatusUpdatedEventArgs> ae_StatusUpdated;

        public AB_DataHandler()

        {
            // No handler can be attached yet while the constructor runs, so this call only writes
            // the "Ready" entry to the log.
            _StatusUpdated("Ready");
            _importDals = new AB_ImportDALs();
            _exportDals = new AB_ExportDALs();
        }

        /// <summary>
        /// Raises the status event when a handler is attached, and always logs the same message at
        /// Information level under this class's name.
        /// </summary>
        private void _StatusUpdated(string message)
        {
            if (ae_StatusUpdated != null)
                ae_StatusUpdated(this, new AB_StatusUpdatedEventArgs(message));
            AB_LoggerFactory.am_GetLogger().am_WriteLog(GetType().Name, AB_LogLevel.Information,
                MethodInfo.GetCurrentMethod().Name, message);
        }

        /// <summary>
        /// Compares the version of the source (or of the given license) with the version of the destination
        /// </summary>
        public Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity> am_CheckVersions(
            AB_LicensingEntity xmlLicense = null)
        {
            // Holds the version data of the source: either read from the export side or taken from
            // the license passed in.
            AB_LicensingEntity versionInformationSource;

            if (xmlLicense == null)
            {
                versionInformationSource = _getVersion(true);
            }
            else
            {
                versionInformationSource = xmlLicense;
            }

            // Destination version data is always read from the import side, whatever was passed
            // for the source.
            AB_LicensingEntity versionInformationDestination = _getVersion(false);

            // Both-null is checked first; otherwise the single-null checks below would catch the
            // case and report only one side as missing. Tuple items are result, source entity and
            // destination entity, and a missing side is returned as null.
            if (versionInformationSource == null && versionInformationDestination == null)
            {
                return new Tuple
                    <AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity>(AB_VersionComparisonResult
                    .NoVersionDataAtSourceAndDestinationMatch, null, null);
            }

            if (versionInformationSource == null)
            {
                return new Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity>(
                    AB_VersionComparisonResult.NoVersionDataAtSourceNoMatch, null, versionInformationDestination);
            }

            if (versionInformationDestination == null)
            {
                return new Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity>(
                    AB_VersionComparisonResult.NoVersionDataAtDestinationNoMatch, versionInformationSource, null);
            }

            // Only FullVersion is compared; the two entities are returned unchanged with the
            // result.
            if (versionInformationSource.FullVersion == versionInformationDestination.FullVersion)
            {
                return new Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity>(
                    AB_VersionComparisonResult.Match, versionInformationSource, versionInformationDestination);
            }

            return new Tuple<AB_VersionComparisonResult, AB_LicensingEntity, AB_LicensingEntity>(
                AB_VersionComparisonResult.NoMatch, versionInformationSource, versionInformationDestination);
        }

        /// <summary>
        /// Requests at most one system row ("FWSY", Find, limit 1) to prove the chosen database
        /// answers. Any role other than ExportSource is sent to the import DALs. The result is cast
        /// with "as", so a response of another type comes back as null.
        /// </summary>
        public AB_SelectReturnArgs<AB_SystemEntity> am_TestConnection(AB_DatabaseRole role)
        {
            AB_SelectInputArgs<AB_SystemEntity> systemSelectArgs = new AB_SelectInputArgs<AB_SystemEntity>("FWSY",
                AB_SearchMethods.Find, new AB_SystemEntity(), new AB_SystemEntity().am_BuildDefaultQuery(), 1, true);

            if (role == AB_DatabaseRole.ExportSource)
            {
                return _exportDals.SystemMDalForSql.am_Select(systemSelectArgs) as
                    AB_SelectReturnArgs<AB_SystemEntity>;
            }

            return _importDals.SystemMDalForSql.am_Select(systemSelectArgs) as AB_SelectReturnArgs<AB_SystemEntity>;
        }

        /// <summary>
        /// Later calls use the new instances; the old DAL objects are simply dropped.
        /// </summary>
        public void am_ResetDALs()
        {
            _importDals = new AB_ImportDALs();
            _exportDals = new AB_ExportDALs();
        }

        /// <summary>
        /// Reads every system (limit int.MaxValue) from the side chosen by export and fills each
        /// entity's Applications and their Modules. The returned record set is the same one that
        /// was filled in place. A null or empty response skips the fill, but "Ready" is still
        /// reported.
        /// </summary>
        public AB_SelectReturnArgs<AB_SystemEntity> am_SelectSystemsForSummary(bool export)
        {
            AB_SelectInputArgs<AB_SystemEntity> systemSelectArgs = new AB_SelectInputArgs<AB_SystemEntity>("FWSY",
                AB_SearchMethods.Find, new AB_SystemEntity(), new AB_SystemEntity().am_BuildDefaultQuery(),
                int.MaxValue, true);
            AB_SelectReturnArgs<AB_SystemEntity> systemSelectResponseArgs;
            if (export)
            {
                systemSelectResponseArgs =
                    _exportDals.SystemMDalForSql.am_Select(systemSelectArgs) as AB_SelectReturnArgs<AB_SystemEntity>;
            }
            else
            {
                systemSelectResponseArgs =
                    _importDals.SystemMDalForSql.am_Select(systemSelectArgs) as AB_SelectReturnArgs<AB_SystemEntity>;
            }

            if (systemSelectResponseArgs != null && systemSelectResponseArgs.ap_RecordSet != null &&
                systemSelectResponseArgs.ap_RecordSet.Any())
            {
                foreach (AB_SystemEntity systemEntityReturned in systemSelectResponseArgs.ap_RecordSet)
                {
                    // The third argument is true here, and false in every transfer path.
                    AB_FlatAcceleratorSystem flatSystem =
                        am_SelectSystem(systemEntityReturned, export, true, null);
                    am_CreateSystemSummaryObject(systemEntityReturned, flatSystem);
                }
            }

            _StatusUpdated("Ready");
            return systemSelectResponseArgs;
        }

        /// <summary>
        /// Links modules to applications through the flat system's SystemAppModEntity rows. For
        /// example, with system 5, application 2 and link rows (5,2,10), (5,2,11) and (6,2,12),
        /// modules 10 and 11 are added to application 2, and the row for system 6 is ignored. A
        /// link to a module number with no matching module is skipped. If two modules share a
        /// number, SingleOrDefault throws.
        /// </summary>
        public void am_CreateSystemSummaryObject(AB_SystemEntity systemEntity, AB_FlatAcceleratorSystem flatSystem)
        {
            // The system entity takes the application entities of the flat system, so the modules
            // added below appear under systemEntity.Applications.
            systemEntity.Applications = flatSystem.ap_ApplicationEntities;

            foreach (AB_ApplicationEntity applicationEntity in flatSystem.ap_ApplicationEntities)
            {
                foreach (SystemAppModEntity flatSystemAppModuleEntity in flatSystem.ap_SystemAppModEntities.Where(
                    entity =>
                        entity.SystemNumber == systemEntity.SystemNumber &&
                        entity.ApplicationNumber == applicationEntity.ApplicationNumber))
                {
                    AB_ModuleEntity moduleEntity = flatSystem.ap_ModuleEntities.Where(module =>
                        module.ModuleNumber == flatSystemAppModuleEntity.ModuleNumber).SingleOrDefault();
                    if (moduleEntity != null)
                        applicationEntity.Modules.Add(moduleEntity);
                }
            }
        }

        /// <summary>
        /// Transfers systems that are already in flat form, so nothing is read from the export
        /// side. The completion event fires only if every transfer returns without an exception.
        /// </summary>
        public void am_TransferSystemCollectionFromFile(ObservableCollection<AB_FlatAcceleratorSystem>
            flatAcceleratorSystems)
        {
            foreach (AB_FlatAcceleratorSystem item in flatAcceleratorSystems)
            {
                am_TransferSystemFromFile(item);
            }

            _StatusUpdated("Ready");
            if (ae_OperationCompleted != null)
                ae_OperationCompleted(this, EventArgs.Empty);
        }

        public void am_TransferSystemFromFile(AB_FlatAcceleratorSystem flatAcceleratorSystem)
        {
            // Existence is decided by SystemNumber alone, against the import database.
            if (_SystemExists(flatAcceleratorSystem.ap_SystemEntity))
            {
                // Reads the destination copy, passing the incoming flat system along, so that
                // _deleteSystemIfExists can remove it before the new data goes in.
                AB_FlatAcceleratorSystem outputSystem =
                    am_SelectSystem(flatAcceleratorSystem.ap_SystemEntity, false, false, flatAcceleratorSystem);
                _deleteSystemIfExists(outputSystem);
            }

            _importSystem(flatAcceleratorSystem);
        }

        /// <summary>
        /// If one transfer throws, the loop stops. Systems already handled are unselected, the rest
        /// stay selected, and no "Ready" or completion event is raised.
        /// </summary>
        public void am_TransferSystemCollection(ObservableCollection<AB_SystemEntity> systemEntities)
        {
            foreach (AB_SystemEntity systemEntity in systemEntities)
            {
                am_TransferSystem(systemEntity);
                // A system is unselected only after its transfer has returned.
                systemEntity.IsSelected = false;
            }


            _StatusUpdated("Ready");
            if (ae_OperationCompleted != null)
                ae_OperationCompleted(this, EventArgs.Empty);
        }


        /// <summary>
        /// Builds flat source copies in input order without writing anything, for example so they
        /// can be saved to a file.
        /// </summary>
        public ObservableCollection<AB_FlatAcceleratorSystem> am_SelectSystemsCollections(
            ObservableCollection<AB_SystemEntity> systemEntities)
        {
            ObservableCollection<AB_FlatAcceleratorSystem> output = new ObservableCollection<AB_FlatAcceleratorSystem>();
            foreach (AB_SystemEntity systemEntity in systemEntities)
            {
                output.Add(am_SelectSystem(systemEntity, true, false, null));
            }

            return output;
        }

        /// <summary>
        /// Same pattern as the system collection: per-table transfers in order, then "Ready" and
        /// the completion event.
        /// </summary>
        public void am_TransferPropCodeCollection(ObservableCollection<PropCodeTableEntity> propCodeTableEntities)
        {
            foreach (PropCodeTableEntity propCodeTableEntity in propCodeTableEntities)
            {
                am_TransferPropCode(propCodeTableEntity);
            }

            _StatusUpdated("Ready");
            if (ae_OperationCompleted != null)
                ae_OperationCompleted(this, EventArgs.Empty);
        }

        public void am_TransferPropCode(PropCodeTableEntity propCodeTableEntity)
        {
            // The source tables are read before the destination is touched, so a failed source
            // read leaves the destination as it was.
            ObservableCollection<PropCodeTableEntity> inputPropCodeEntities =
                am_SelectPropertyCodes(true, propCodeTableEntity);
            if (_PropCodeTableExists(propCodeTableEntity))
            {
                ObservableCollection<PropCodeTableEntity> outputPropCodeEntities =
                    am_SelectPropertyCodes(false, propCodeTableEntity);
                // Deletes the destination tables with their values, types and objects before the
                // source data is imported.
                _deletePropertyCodeTableIfExists(outputPropCodeEntities);
            }

            _importPropCodes(inputPropCodeEntities);
        }

        public void am_TransferSystem(AB_SystemEntity systemEntity)
        {
            // Source data is read before the existence check and the delete. If the source read
            // throws, the destination copy is kept.
            AB_FlatAcceleratorSystem inputSystem = am_SelectSystem(systemEntity, true, false, null);
            if (_SystemExists(systemEntity))
            {
                AB_FlatAcceleratorSystem outputSystem = am_SelectSystem(systemEntity, false, false, null);
                _deleteSystemIfExists(outputSystem);
            }

            _importSystem(inputSystem);
        }

        /// <summary>
        /// Returns true only when the import database returns exactly one system with this
        /// SystemNumber. The probe entity carries just that key, so the default query filters on it
        /// alone.
        /// </summary>
        private bool _SystemExists(AB_SystemEntity systemEntity)
        {
            AB_SystemEntity newSystemEntity = new AB_SystemEntity()
            {
                SystemNumber = systemEntity.SystemNumber
            };

            AB_SelectInputArgs<AB_SystemEntity> inputArgs = new AB_SelectInputArgs<AB_SystemEntity>("FWSY",
                AB_SearchMethods.Find, newSystemEntity, newSystemEntity.am_BuildDefaultQuery(), 1, true);
            AB_SelectReturnArgs outputArgs = _importDals.SystemMDalForSql.am_Select(inputArgs);

            return outputArgs.ap_RecordCount == 1;
        }

        /// <summary>
        /// Same check for property code tables ("FWPB"), keyed only by PropertyCodeTableID; a
        /// record count of exactly one means the table exists.
        /// </summary>
        private bool _PropCodeTableExists(PropCodeTableEntity propCodeTableEntity)
        {
            PropCodeTableEntity newPropCodeTableEntity = new PropCodeTableEntity()
            {
                PropertyCodeTableID = propCodeTableEntity.PropertyCodeTableID
            };

            AB_SelectInputArgs<PropCodeTableEntity> inputArgs = new AB_SelectInputArgs<PropCodeTableEntity>("FWPB",
                AB_SearchMethods.Find, newPropCodeTableEntity, newPropCodeTableEntity.am_BuildDefaultQuery(), 1, true);
            AB_SelectReturnArgs outputArgs = _importDals.PropCodeTableDalForSql.am_Select(inputArgs);

            return outputArgs.ap_RecordCount == 1;
        }

        /// <summary>
        /// Deletes children before parents: values, then types, then objects, then the tables
        /// themselves. All four batches run even if an earlier batch returned messages. Messages
        /// are checked only at the end. A null collection means nothing to delete.
        /// </summary>
        private void _deletePropertyCodeTableIfExists(ObservableCollection<PropCodeTableEntity> propCodeTableEntities)
        {
            if (propCodeTableEntities == null)
                return;

            List<AB_Message> retMsgs = new List<AB_Message>();

            // Flattens the child collections of every table into one batch per kind, so each kind
            // needs only one delete call.
            ObservableCollection<PropCodeValueEntity> propCodeValueEntities =
                propCodeTableEntities.SelectMany(propCodeTable => propCodeTable.PropCodeValueEntities).am_ToObservable();

            ObservableCollection<PropTypeEntity> propTypeEntities =
                propCodeTableEntities.SelectMany(propCodeTable => propCodeTable.PropTypeEntities).am_ToObservable();

            ObservableCollection<ObjectEntity> objectEntities = propCodeTableEntities
                .SelectMany(propCodeTable => propCodeTable.ObjectEntities)
                .am_ToObservable();


            AB_BatchPermDeleteInputArgs<PropCodeValueEntity>
                propCodeValueEntityBatchPermDeleteInputArgs = new AB_BatchPermDeleteInputArgs<PropCodeValueEntity>(
                    propCodeValueEntities);

            AB_BatchPermDeleteReturnArgs
                propCodeValueEntityBatchPermDeleteOutputArgs =
                    _importDals.PropCodeValueDalForSql.am_BatchPermDeleteEntity(
                        propCodeValueEntityBatchPermDeleteInputArgs);
            retMsgs.AddRange(propCodeValueEntityBatchPermDeleteOutputArgs.ap_Messages);

            AB_BatchPermDeleteInputArgs<PropTypeEntity> propTypeEntityBatchPermDeleteInputArgs =
                new AB_BatchPermDeleteInputArgs<PropTypeEntity>(propTypeEntities);
            AB_BatchPermDeleteReturnArgs
                batchPropTypePermDeleteOutputArgs =
                    _importDals.PropTypeDalForSql.am_BatchPermDeleteEntity(
                        propTypeEntityBatchPermDeleteInputArgs);
            retMsgs.AddRange(batchPropTypePermDeleteOutputArgs.ap_Messages);

            AB_BatchPermDeleteInputArgs<ObjectEntity> objectEntityBatchPermDeleteInputArgs =
                new AB_BatchPermDeleteInputArgs<ObjectEntity>(objectEntities);
            AB_BatchPermDeleteReturnArgs
                objectBatchPermDeleteOutputArgs =
                    _importDals.ObjectDalForSql.am_BatchPermDeleteEntity(
                        objectEntityBatchPermDeleteInputArgs);
            retMsgs.AddRange(objectBatchPermDeleteOutputArgs.ap_Messages);

            // Clears the child collections on the entities passed in, so the table batch holds
            // only the table rows. Callers must not rely on these collections afterwards.
            foreach (var propCodeTableEntity in propCodeTableEntities)
            {
                propCodeTableEntity.PropCodeValueEntities = null;
                propCodeTableEntity.PropTypeEntities = null;
                propCodeTableEntity.ObjectEntities = null;
            }
            AB_BatchPermDeleteInputArgs<PropCodeTableEntity> propCodeTableEntityBatchPermDeleteInputArgs =
                new AB_BatchPermDeleteInputArgs<PropCodeTableEntity>(propCodeTableEntities);
            AB_BatchPermDeleteReturnArgs
                propCodeTableEntityBatchPermDeleteOutputArgs =
                    _importDals.PropCodeTableDalForSql.am_BatchPermDeleteEntity(
                        propCodeTableEntityBatchPermDeleteInputArgs);
            retMsgs.AddRange(propCodeTableEntityBatchPermDeleteOutputArgs.ap_Messages);

            // Any returned message, whatever its kind, is treated as a failure. Only the first
            // message is logged as Error and thrown. The later messages are dropped, and by this
            // point all four deletes have already been sent.
            if (retMsgs.Count > 0)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, retMsgs.First().Text);
                throw new Exception(retMsgs.First().Text);
            }
        }

    }
}

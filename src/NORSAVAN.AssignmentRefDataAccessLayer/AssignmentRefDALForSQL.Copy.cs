/*
 * Provides SQL data access for assignment reference rows on top of a generic business object DAL
 * base. A static constructor merges the map set into a shared container once, and each instance
 * hands that container to the base through am_SetParentProperties. Selects get per-view ordering
 * in am_OverRideView, and one view also fills in names and descriptions by querying module, system
 * or application DALs once per row. am_ProcessRequest routes three command IDs to a sequence
 * lookup, a copy of one reference's rows to another reference (optionally cloning their command
 * bars through a DAL type found by reflection), and a mass update; any other command goes to the
 * base.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using System.Reflection;
using NORSAVAN.AssignmentRefDataEntity;
using NORSAVAN.AssignmentRefDataMaps;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.AssignmentRefDataAccessLayer
{
    /// <summary>
    /// Allowed lets the WCF service run whether or not the host has ASP.NET compatibility mode
    /// switched on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AssignmentRefDALForSQL : AB_BusinessObjectDALBaseForSQL<AssignmentRefEntity>, IAssignmentRefDALServiceContract
    {
        #region Class Members

        /// <summary>
        /// Holds the lookup DAL most recently created by completeEntity; it is replaced for every
        /// row completed, so its value only matters inside one completeEntity call.
        /// </summary>
        private AB_BusinessObjectDALBase _DAL;
        
        #region Loading Mapping Information
        /// <summary>
        /// The runtime runs a static constructor once per type before first use, so the merged
        /// container exists before any instance copies it into the base.
        /// </summary>
        static AssignmentRefDALForSQL()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so _AssignmentRefMaps
        /// is already built when it is merged here.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Load the mapping information into the parent container (This only happens once)
            _DataMapContainer = am_MergeMaps(_AssignmentRefMaps, null);
        }

        /// <summary>
        /// Points the base class at the shared static container; reached only through the
        /// am_SetParentProperties override.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Shared by every instance and written only by RG_StaticInitialize.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        //Add a static variable for how the business objects map.
        protected static AssignmentRefMaps _AssignmentRefMaps = new AssignmentRefMaps();

        #endregion

        #endregion

        #region Method Overrides
        /// <summary>
        /// Appends ascending ORDER BY columns for three named views and leaves every other view
        /// unchanged. The query is changed in place and the same object is returned. For example,
        /// FWBR_REFTYPE_NUMBER sorts by active flag, then reference type, reference number and
        /// sequence number, which is the FWBRV06 order without the extension and command bar
        /// columns.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWBRV04_SUB":                                        
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Asc);
                    break;

                case "FWBRV06":
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceTypeExtensionProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.CommandBarNumberProperty.ap_PropertyName, Sequence.Asc);
                    break;

                case "FWBR_REFTYPE_NUMBER":
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, Sequence.Asc);
                    inputArgs.ap_Query.am_AddOrderBy(AssignmentRefEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Asc);
                    break;

            }
            return inputArgs;
        }
       
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Returns the base connection settings unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms parms = base.am_SetDatabaseParms();
            return parms;
        }

        #region Select Methods
        /// <summary>
        /// Only the FWBRV04_BC view is post-processed; every other view returns the base result as
        /// is.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            if (InputArgs.ap_View == "FWBRV04_BC")
            {
                // The explicit cast assumes the base returns generic return args for this entity;
                // a different runtime type would throw InvalidCastException.
                AB_SelectReturnArgs<AssignmentRefEntity> returnArgs = (AB_SelectReturnArgs<AssignmentRefEntity>)base.am_Select(InputArgs);

                ObservableCollection<AssignmentRefEntity> entities = returnArgs.ap_RecordSet;
                foreach (AssignmentRefEntity entity in entities)
                {

                    // Each row costs one more select against another DAL, so N rows mean N extra
                    // queries.
                    completeEntity(entity, InputArgs);
                }
                return returnArgs;
            }
            return base.am_Select(InputArgs);
        }
              
        /// <summary>
        /// Chooses a lookup DAL by ReferenceType and reads the matching module, system or
        /// application by number and active flag, both copied from the assignment row, through
        /// views FWMDV01, FWSYV01 or FWAPV01. The caller's method, max count and filter are passed
        /// through. Any other reference type leaves the row untouched. ReferenceNumber.Value throws
        /// InvalidOperationException when the number is null.
        /// </summary>
        private void completeEntity(AssignmentRefEntity entityToComplete, AB_SelectInputArgs InputArgs)
        {
            switch (entityToComplete.ReferenceType)
            {
                case "MODULE":
                    _DAL = new NORSAVAN.ModuleMDataAccessLayer.ModuleMDALForSQL();
                    AB_ModuleEntity moduleEntity = new AB_ModuleEntity();
                    moduleEntity.ModuleNumber = entityToComplete.ReferenceNumber.Value;
                    moduleEntity.ActiveFlag = entityToComplete.ActiveFlag;

                    AB_SelectReturnArgs<AB_ModuleEntity> moduleResults = _DAL.am_Select(new AB_SelectInputArgs<AB_ModuleEntity>("FWMDV01", InputArgs.ap_Method, moduleEntity, moduleEntity.am_BuildDefaultQuery(), InputArgs.ap_MaxCount, InputArgs.ap_Filter)) as AB_SelectReturnArgs<AB_ModuleEntity>;
                    // Without an attached debugger, a count other than one has no effect here.
                    if (moduleResults.ap_RecordCount != 1 && Debugger.IsAttached == true)
                    {
                        Debugger.Break();  // Should always find one
                    }
                    // When several rows come back the first is used; when none come back,
                    // ReferenceName and ReferenceDescription keep whatever values they already
                    // had.
                    if (moduleResults.ap_RecordCount > 0)
                    {
                        entityToComplete.ReferenceName = moduleResults.ap_RecordSet[0].ModuleName;
                        entityToComplete.ReferenceDescription = moduleResults.ap_RecordSet[0].ModuleDescription;
                    }
                    break;

                case "SYSTEM":
                    _DAL = new NORSAVAN.SystemMDataAccessLayer.SystemMDALForSQL();
                    AB_SystemEntity sysEntity = new AB_SystemEntity();
                    sysEntity.SystemNumber = entityToComplete.ReferenceNumber.Value;
                    sysEntity.ActiveFlag = entityToComplete.ActiveFlag;

                    AB_SelectReturnArgs<AB_SystemEntity> systemResults = _DAL.am_Select(new AB_SelectInputArgs<AB_SystemEntity>("FWSYV01", InputArgs.ap_Method, sysEntity, sysEntity.am_BuildDefaultQuery(), InputArgs.ap_MaxCount, InputArgs.ap_Filter)) as AB_SelectReturnArgs<AB_SystemEntity>;
                    if (systemResults.ap_RecordCount != 1 && Debugger.IsAttached == true)
                    {
                        Debugger.Break();  // Should always find one
                    }
                    if (systemResults.ap_RecordCount > 0)
                    {
                        entityToComplete.ReferenceName = systemResults.ap_RecordSet[0].SystemName;
                        entityToComplete.ReferenceDescription = systemResults.ap_RecordSet[0].SystemDescription;
                    }
                    break;

                case "APPLICATION":
                    _DAL = new NORSAVAN.ApplicationMDataAccessLayer.ApplicationMDALForSQL();
                    AB_ApplicationEntity appEntity = new AB_ApplicationEntity();
                    appEntity.ApplicationNumber = entityToComplete.ReferenceNumber.Value;
                    appEntity.ActiveFlag = entityToComplete.ActiveFlag;

                    AB_SelectReturnArgs<AB_ApplicationEntity> appResults = _DAL.am_Select(new AB_SelectInputArgs<AB_ApplicationEntity>("FWAPV01", InputArgs.ap_Method, appEntity, appEntity.am_BuildDefaultQuery(), InputArgs.ap_MaxCount, InputArgs.ap_Filter)) as AB_SelectReturnArgs<AB_ApplicationEntity>;
                    if (appResults.ap_RecordCount != 1 && Debugger.IsAttached == true)
                    {
                        Debugger.Break();  // Should always find one
                    }
                    if (appResults.ap_RecordCount > 0)
                    {
                        entityToComplete.ReferenceName = appResults.ap_RecordSet[0].ApplicationName;
                        entityToComplete.ReferenceDescription = appResults.ap_RecordSet[0].ApplicationDescription;
                    }
                    break;
            }
        }
        #endregion

        #region ProccesRequest

        /// <summary>
        /// Process Request that allows mass maintenance - one request updates many records.
        /// InputArgs.ap_InputEntityCollection holds the entities to update.
        /// The last failing return code and all failure messages are returned.
        /// </summary>
        /// <param name="inArgs"></param>
        /// <returns></returns>
        private AB_ProcessRequestReturnArgs MassUpdate(AB_ProcessRequestInputArgs inArgs)
        {
            // The input collection is expected to be a List<AssignmentRefEntity>; the as cast
            // gives null for any other type.
            List<AssignmentRefEntity> entities = inArgs.ap_InputEntityCollection as List<AssignmentRefEntity>;

            // Stays OK unless an update fails. For example, if the second of three updates returns
            // X and the third returns Y, the result is Y and carries the messages from both.
            string retVal = "OK";
            List<AB_Message> returnMsgs = new List<AB_Message>();

            foreach (AssignmentRefEntity entity in entities)
            {
                // Each row is updated on its own, and a failure does not stop the loop.
                AB_UpdateReturnArgs result = am_Update(new AB_UpdateInputArgs<AssignmentRefEntity>(entity, "", "", ""));
                if (result.ap_ReturnCode != "OK")
                {
                    retVal = result.ap_ReturnCode;
                    returnMsgs.AddRange(result.ap_Messages);
                }
            }
            // The dictionary and collection are always empty, so callers get only the return code
            // and messages.
            return new AB_ProcessRequestReturnArgs<AssignmentRefEntity>(retVal, returnMsgs, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AssignmentRefEntity>());
        }

        /// <summary>
        /// Used to copy Assignment Refs from a single reference to another reference
        /// 
        /// Warning: InputArgs.ap_MiscellaneousInput is used to pass entityType, source, targetType, target, copy CB flag
        /// it is passed using these markers; entityType<^>source<^>targetType<^>target<^>BCFlag; bool BCFlag will be converted to string
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        private AB_ProcessRequestReturnArgs CopyCommandBars(AB_ProcessRequestInputArgs InputArgs)
        {
            string retVal = "OK";
            List<AB_Message> returnMsgs = new List<AB_Message>();

            // For example, "MODULE<^>12<^>SYSTEM<^>7<^>true" gives entityType MODULE, source 12,
            // targetType SYSTEM, target 7 and copyCommandBar true. Fewer than five parts throw
            // IndexOutOfRangeException, and text that cannot be parsed throws FormatException.
            string[] parms = InputArgs.ap_MiscellaneousInput.Split(new string[] { "<^>" }, StringSplitOptions.None);
            string entityType = parms[0];
            int source = int.Parse(parms[1]);
            string targetType = parms[2];
            int target = int.Parse(parms[3]);
            bool copyCommandBar = bool.Parse(parms[4]);

            // Selects every row for the source number and type through FWBRV06, which
            // am_OverRideView sorts. int.MaxValue as the max count places no practical limit on
            // the row count.
            AB_Query query = new AB_Query("FWBRV06", SqlOpperation.Equal);
            query.am_AddWhereClause(AssignmentRefEntity.ReferenceNumberProperty.ap_PropertyName, "=", source);
            query.am_AddWhereClause(AssignmentRefEntity.ReferenceTypeProperty.ap_PropertyName, "=", entityType);
            AB_SelectReturnArgs<AssignmentRefEntity> results = am_Select(new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV06", AB_SearchMethods.Equal, new AssignmentRefEntity(), query, int.MaxValue, true)) as AB_SelectReturnArgs<AssignmentRefEntity>;

            // With no record set, nothing is copied and OK is returned with no messages.
            if (results.ap_RecordSet != null)
            {
                // Stays null unless copying is requested and the DAL type is resolved.
                AB_BusinessObjectDALBaseForSQL<AB_CommandBarEntity> commandBarDAL = null;
                if (copyCommandBar == true)
                {
                    // loadAssembly 1st attempting CommandBarDAL (A3/Legacy) and then AcceleratorMaintenanceDALs(Acc)
                    Assembly commandBarDALAssembly = null;
                    // Load failures are swallowed so that a missing assembly just moves on to the
                    // next name.
                    try
                    {
                        commandBarDALAssembly = Assembly.Load("NORSAVAN.CommandBarDataAccessLayer");  // Original Name
                    }
                    catch { }

                    if (commandBarDALAssembly == null)
                    {
                        try
                        {
                            commandBarDALAssembly = Assembly.Load("NORSAVAN.AcceleratorMaintenanceDALsForSQL");
                        }
                        catch { }
                    }

                    // If neither assembly loads, rows are still copied but keep their existing
                    // CommandBarNumber.
                    if (commandBarDALAssembly == null)
                    {
                        copyCommandBar = false;
                    }

                    // Both assemblies are searched for the same full type name.
                    Type commandBarDALType = commandBarDALAssembly == null ? null : commandBarDALAssembly.GetType("NORSAVAN.CommandBarDataAccessLayer.CommandBarDALForSQL");
                    if (commandBarDALType == null)
                    {
                        copyCommandBar = false;
                    }
                    else
                    {
                        commandBarDAL = Activator.CreateInstance(commandBarDALType) as AB_BusinessObjectDALBaseForSQL<AB_CommandBarEntity>;
                    }
                }

                // The selected entities are reused: each one is retargeted in place and inserted
                // as a new row.
                foreach (AssignmentRefEntity entity in results.ap_RecordSet)
                {
                    if (copyCommandBar == true)
                    {
                        int? commandBarNumber = _CreateCommandBar(entity, InputArgs.ap_UserID, commandBarDAL);
                        // A nullable comparison with null is false, so a result of 0 or null
                        // leaves the source command bar number on the copied row.
                        if (commandBarNumber > 0)
                        {
                            entity.CommandBarNumber = commandBarNumber;
                        }
                    }

                    entity.ReferenceNumber = target;
                    entity.ReferenceType = targetType;

                    // A failed insert does not stop the loop; the last failing code is returned
                    // along with the messages from all failures.
                    AB_InsertReturnArgs insertResult = am_Insert(new AB_InsertInputArgs<AssignmentRefEntity>(entity, "", "", ""));
                    if (insertResult.ap_ReturnCode != "OK")
                    {
                        retVal = insertResult.ap_ReturnCode;
                        returnMsgs.AddRange(insertResult.ap_Messages);
                    }
                }
            }
            return new AB_ProcessRequestReturnArgs<AssignmentRefEntity>(retVal, returnMsgs, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AssignmentRefEntity>());
        }

        /// <summary>
        /// GetSequenceNumber expects the generic input args; the as cast gives null for the
        /// non-generic type.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {

            switch(InputArgs.ap_CommandID)
            {
                case "GetSequenceNumber":
                    return GetSequenceNumber(InputArgs as AB_ProcessRequestInputArgs<AssignmentRefEntity>);
                case "COPY_CMD_BARS":
                    return CopyCommandBars(InputArgs);
                case "MassUpdate":
                    return MassUpdate(InputArgs);
            }
              return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Builds a probe from only type, number and extension, sorts by sequence number descending
        /// and limits the result to one row, so it returns the row with the highest sequence number
        /// for that key. For example, with sequences 10, 20 and 30 it returns the row with 30. The
        /// select's code, messages and records are passed back with a null dictionary.
        /// </summary>
        private AB_ProcessRequestReturnArgs GetSequenceNumber(AB_ProcessRequestInputArgs<AssignmentRefEntity> inArgs)
        {

            AssignmentRefEntity sqlEntity = new AssignmentRefEntity();
            sqlEntity.ReferenceType = inArgs.EntityToProcess.ReferenceType;
            sqlEntity.ReferenceNumber = inArgs.EntityToProcess.ReferenceNumber;
            sqlEntity.ReferenceTypeExtension = inArgs.EntityToProcess.ReferenceTypeExtension;

            AB_Query query = sqlEntity.am_BuildDefaultQuery();
            query.am_AddOrderBy(AssignmentRefEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Desc);
            AB_SelectInputArgs<AssignmentRefEntity> selectInArgs = new AB_SelectInputArgs<AssignmentRefEntity>("FWBRV02", AB_SearchMethods.Equal, sqlEntity, query, 1, true);
            selectInArgs.ap_UserID = inArgs.ap_UserID;

            AB_SelectReturnArgs<AssignmentRefEntity> results = am_Select(selectInArgs) as AB_SelectReturnArgs<AssignmentRefEntity>;

            AB_ProcessRequestReturnArgs<AssignmentRefEntity> returnArgs = new AB_ProcessRequestReturnArgs<AssignmentRefEntity>(results.ap_ReturnCode, results.ap_Messages, null, results.ap_OutputRecords as ObservableCollection<AssignmentRefEntity>);

            return returnArgs;
        }
        #endregion

        #region Command Bar Methods

        /// <summary>
        /// Clones one command bar: reads the source bar with its command tokens, inserts a copy,
        /// then asks the command bar DAL to copy the elements from the source bar to the new one.
        /// Returns the new number, or 0 when the select or insert fails.
        /// </summary>
        private int? _CreateCommandBar(AssignmentRefEntity assRefEntity, string _userid, AB_BusinessObjectDALBaseForSQL<AB_CommandBarEntity> commandBarDAL)
        {
            int? retVal = 0;

            AB_CommandBarEntity commandBarToCopy = new AB_CommandBarEntity();
            commandBarToCopy.CommandBarNumber = assRefEntity.CommandBarNumber;

            AB_SelectInputArgs<AB_CommandBarEntity> selectInArgs =
                new AB_SelectInputArgs<AB_CommandBarEntity>("FWBC", AB_SearchMethods.Equal, commandBarToCopy, commandBarToCopy.am_BuildDefaultQuery(AB_BuildQueryOptions.IncludeCommandTokens), 1, false);
            selectInArgs.ap_UserID = _userid;

            AB_SelectReturnArgs<AB_CommandBarEntity> selectResults = commandBarDAL.am_Select(selectInArgs) as AB_SelectReturnArgs<AB_CommandBarEntity>;

            // A failed select or an empty result skips the clone and leaves the 0 return value.
            if (selectResults.ap_ReturnCode == "OK" && selectResults.ap_RecordCount > 0 )
            {
                AB_CommandBarEntity newCommandBar = selectResults.ap_OutputRecords[0] as AB_CommandBarEntity;
                int? sourceCBNumber = newCommandBar.CommandBarNumber;

                // The selected source entity is itself used as the insert payload, with its number
                // reset to 0; the number actually stored is read back from ap_InsertedEntity
                // below.
                newCommandBar.CommandBarNumber = 0;
                AB_InsertInputArgs<AB_CommandBarEntity> insertInArgs = 
                    new AB_InsertInputArgs<AB_CommandBarEntity>(newCommandBar, "", "","");

                AB_InsertReturnArgs<AB_CommandBarEntity> insertResults = commandBarDAL.am_Insert(insertInArgs) as AB_InsertReturnArgs<AB_CommandBarEntity>;

                if (insertResults.ap_ReturnCode == "OK" && insertResults.ap_InsertedEntity != null)
                {
                    retVal = insertResults.ap_InsertedEntity.CommandBarNumber;

                    AB_ProcessRequestInputArgs<AB_CommandBarEntity> processRequestInputArgs =
                        new AB_ProcessRequestInputArgs<AB_CommandBarEntity>("CopyCommandBarElements", insertResults.ap_InsertedEntity, false, false);
                    // The new bar is the entity to process and the source bar number is passed as
                    // text.
                    processRequestInputArgs.ap_MiscellaneousInput = sourceCBNumber.ToString();

                    // now command bar DAL has a target and a source
                    AB_ProcessRequestReturnArgs copyResults = commandBarDAL.am_ProcessRequest(processRequestInputArgs);
                }
            }
            // The result of the element copy is not checked, so a failed element copy still
            // returns the new bar number.
            return retVal;
        }

        #endregion
        #endregion
    }
}

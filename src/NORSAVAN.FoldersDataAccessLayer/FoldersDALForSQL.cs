/*
 * Provides SQL data access for folder and favourites records on top of a generic business-object
 * base class. It orders rows for named views, gives each new folder the next FolderID, answers a
 * command that finds or creates a user's favourites folder, and deletes a folder only after
 * deleting its children. A static constructor merges the folder maps into one container that every
 * instance shares, and each instance attaches that container through am_SetParentProperties.
 * Inserts read the current highest FolderID and insert under one static lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.FoldersDataMaps;

namespace NORSAVAN.FoldersDataAccessLayer
{
    /// <summary>
    /// This class inherits from AB_BusinessObjectDALBaseForSQL. It wires up the folder data maps and overrides
    /// the insert, process request and permanent delete methods.
    /// </summary>
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class FoldersDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_FoldersFavoritesEntity>, IFoldersDALServiceContract
    {
        #region Member Variables
        /// <summary>
        /// Local reference to our datamap container
        /// </summary>
        protected new static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Local reference to the Folders Data Map object
        /// </summary>
        protected static FoldersMaps _FoldersMaps = new FoldersMaps();
        /// <summary>
        /// Serialises the read of the highest FolderID and the insert that uses it
        /// </summary>
        private static readonly object _FolderIDLock = new object();
        #endregion
        #region Constructors
        /// <summary>
        /// Static initialize that is not generated it is used to wiare up the static Mage objects for all of the methods to use.
        /// </summary>
        private new static void RG_StaticInitialize()
        { 
            // Builds the shared container from the folder maps alone, with null as the second
            // argument, and runs once for the type through the static constructor.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_FoldersMaps, null); 
        }

        static FoldersDALForSQL()
        {
            // The static constructor runs before any instance is created, so _DataMapContainer is
            // filled before RG_SetParentProperties copies it.
            RG_StaticInitialize();
        }
        #endregion

        #region Member Functions
        /// <summary>
        /// Accellerated generated member function 
        /// used to wireup the data map for this instance
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Every instance points at the same static container instead of building its own maps.
            ap_DataMapContainer = _DataMapContainer;
        }
        #region Overrides
        /// <summary>
        /// This method overrides the standard select to allow for managing tables with standard fields like CreateDate LastChangeDate and Sequence
        /// </summary>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Each known view name adds ascending sort keys to the query; an unknown view matches
            // no case, and the query comes back with no ordering added.
            switch (inputArgs.ap_View)
            {
                // FWFL orders by FolderID alone. The views below also end with FolderID, which
                // breaks ties between rows whose other keys are equal.
                case "FWFL":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                // For FWFLV01, rows sort by system number, then user, then parent folder, then
                // upper-case folder name, and finally FolderID, so a user's folders are grouped
                // under each parent.
                case "FWFLV01":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.SystemNumberProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.UserNameProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.ParentFolderIDProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderNameUppercaseProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                case "FWFLV02":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.ParentFolderIDProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                case "FWFLV03":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FileObjectNameProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FileObjectKeyProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;

                // The FWFLV90 to FWFLV93 views order by audit fields: creator or last changer
                // first, then date and time.
                case "FWFLV90":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.CreateUserProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.CreateDateProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.CreateTimeProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                case "FWFLV91":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.CreateDateProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.CreateTimeProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                case "FWFLV92":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.LastChangeUserProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.LastChangeDateProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.LastChangeTimeProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;
                case "FWFLV93":
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.LastChangeDateProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.LastChangeTimeProperty, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty, Sequence.ASC);
                    break;

            }

            return inputArgs;
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Override binary dal method used to set connection information
        /// </summary>
        /// <returns>ConnetionParms object with connection information</returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms ConnectionParms;
            // Connection settings come entirely from the base class and are returned unchanged.
            ConnectionParms = base.am_SetDatabaseParms();

            return ConnectionParms;
        }
        /// <summary>
        /// This method overrides the standard insert to allow proper assignment of a UID key
        /// </summary>
        /// <returns>AB_InsertReturnsArgs object with insert information</returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_FoldersFavoritesEntity InputEntity = (AB_FoldersFavoritesEntity)InputArgs.ap_InputEntity;
            IAB_Interpreter SQLHandler = ap_SQLHandler;

            // The query reads the FWFL view in descending FolderID order and is limited to one
            // record, so the single row returned holds the current highest FolderID.
            AB_Query Selectquery = new AB_Query("FWFL"); 

            Selectquery.ap_FieldMaps = ap_DataMaps;
            Selectquery.am_AddOrderBy(AB_FoldersFavoritesEntity.FolderIDProperty.ap_PropertyName, Sequence.DESC);
            Selectquery.ap_RecordLimt = 1;
            // Property names in the query are translated to database values before it runs; this
            // preparation happens outside the lock.
            am_TranslateQueryPropertiesToDbValues(Selectquery);
            // The lock covers both the read of the highest FolderID and the base insert, so two
            // inserts through this class cannot read the same maximum and both store maximum plus
            // one.
            lock (_FolderIDLock)
            try
            {
                AB_QueryReturnArgs Results = SQLHandler.am_ExecuteQuery(Selectquery, ap_DataMaps,
                                                               typeof(AB_FoldersFavoritesEntity),
                                                               InputArgs.ap_UserID, InputArgs.ap_Password);

                // The result set is cast with as, and Count is read on the next line.
                var tempFolderSet = Results.ap_ResultSet as ObservableCollection<AB_FoldersFavoritesEntity>;

                // Any FolderID on the incoming entity is overwritten. If the highest existing
                // FolderID is 41, the new folder gets 42; if the table has no rows, it gets 1.
                if (tempFolderSet.Count > 0)
                {
                    InputEntity.FolderID = tempFolderSet[0].FolderID + 1;
                }
                else
                {
                    InputEntity.FolderID = 1;
                }

                return base.am_Insert(InputArgs);

            }
            catch (Exception ex)
            {
                // Any exception, including one from the base insert, becomes an "ER" return that
                // carries the exception message. The lock is released when control leaves the try.
                return new AB_InsertReturnArgs("ER", new List<AB_Message> {new AB_Message(ex.Message)});
            }

        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            try
            {
                // Only FETCHFAV is handled here; every other command goes to the base
                // implementation.
                switch (InputArgs.ap_CommandID)
                {
                    case "FETCHFAV":                        
                        var inputParams = InputArgs as AB_ProcessRequestInputArgs<AB_FoldersFavoritesEntity>;

                        var selectQuery = new AB_Query();
                        // The favourites folder is matched on system number, user name and folder
                        // name, all taken from the entity being processed.
                        selectQuery.am_AddWhereClause("SystemNumber", "=", inputParams.EntityToProcess.SystemNumber);
                        selectQuery.am_AddWhereClause("UserName", "=", inputParams.EntityToProcess.UserName);
                        selectQuery.am_AddWhereClause("FolderName", "=", inputParams.EntityToProcess.FolderName);

                        // The fetch uses the where clauses above on a fresh entity.
                        var fetchInput = new AB_FetchInputArgs<AB_FoldersFavoritesEntity>(new AB_FoldersFavoritesEntity(), false, 0, 0) { ap_Query = selectQuery };
                        var posibleFavsFolder = am_FetchService(fetchInput);
                        int? favFolderID;

                        // Any return code other than "OK", including a failed fetch, is treated as
                        // not found. A new folder named "FAVS" is then inserted at the root
                        // (ParentFolderID 0) with empty credentials.
                        if (posibleFavsFolder.ap_ReturnCode != "OK")
                        {
                            var newFolder = new AB_FoldersFavoritesEntity()
                            {
                                SystemNumber = inputParams.EntityToProcess.SystemNumber,
                                UserName = inputParams.EntityToProcess.UserName,
                                FolderName = "FAVS",
                                ParentFolderID = 0,
                                FolderType = "FOLDER",
                                ModuleNumber = 0,
                                ApplicationNumber = 0,
                                FolderID = 0
                            };

                            var insertReturn = am_InsertService(new AB_InsertInputArgs<AB_FoldersFavoritesEntity>(newFolder) { ap_UserID = "", ap_Password = "", ap_SessionID = "" });
                            // The ID reported is the one on the inserted entity that the insert
                            // service returns.
                            favFolderID = insertReturn.ap_InsertedEntity.FolderID;
                        }
                        else
                        {
                            favFolderID = posibleFavsFolder.ap_FetchedEntity.FolderID;
                        }

                        var fetchOutput = new Dictionary<string, AB_ProcessRequestReturnArg>();
                        // The ID is sent back as a string under the key "FavFolderID"; a null int?
                        // turns into an empty string.
                        fetchOutput.Add("FavFolderID", new AB_ProcessRequestReturnArg("FavFolderID", favFolderID.ToString()));

                        // On success the reply carries no records, only the FavFolderID value.
                        return new AB_ProcessRequestReturnArgs<AB_FoldersFavoritesEntity>("OK", new List<AB_Message>(), fetchOutput, new ObservableCollection<AB_FoldersFavoritesEntity>());
                    default:
                        return base.am_ProcessRequest(InputArgs);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so control falls through to the base
                // call below.
                logger.am_WriteLog("FoldersTaskPane", AB_LogLevel.Fail, "FoldersDALForSQL.am_ProcessRequest", e.ToString());
            }

            // Reached only after an exception, so a failed FETCHFAV ends up with whatever the base
            // implementation returns for that command.
            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// This method overrides the select
        /// </summary>
        /// <returns>AB_SelectReturnsArgs object with select information</returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // Selection is passed to the base unchanged; am_PermDeleteEntity relies on this method
            // to find child folders.
            return base.am_Select(InputArgs);
        }

        /// <summary>
        /// This method overrides the update
        /// </summary>
        /// <returns>AB_UpdateReturnsArgs object with update information</returns>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {


            // Updates go to the base unchanged.
            return base.am_Update(InputArgs);
        }

        /// <summary>
        /// This method overrides the permanent delete to delete all child folders first.
        /// </summary>
        /// <returns>AB_DeleteReturnsArgs object with delete information</returns>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // The input entity is cast with as, and its FolderID is read on the next line.
            AB_FoldersFavoritesEntity InputEntity = InputArgs.ap_InputEntity as AB_FoldersFavoritesEntity;

            // Children are the folders whose ParentFolderID equals this folder's FolderID.
            // am_InitializeWith carries settings over from the caller's input args.
            var SelectInputArgs = new AB_SelectInputArgs<AB_FoldersFavoritesEntity>(
                new AB_FoldersFavoritesEntity() { ParentFolderID = InputEntity.FolderID }).am_InitializeWith(InputArgs);

            // If the select fails or finds no children, the loop is skipped and only this folder
            // is deleted.
            AB_SelectReturnArgs ChildFolders = am_Select(SelectInputArgs);
            if (ChildFolders.ap_IsSuccess && ChildFolders.ap_OutputRecords.Count > 0)
            {
                foreach (AB_FoldersFavoritesEntity Child in ChildFolders.ap_OutputRecords)
                {
                    // The recursion goes depth-first: each child's own children are deleted before
                    // that child, so a tree is removed from the leaves upward.
                    var ChildDeleteReturn =
                        am_PermDeleteEntity(
                            new AB_PermDeleteInputArgs<AB_FoldersFavoritesEntity>(Child, 0, 0));
                    if (ChildDeleteReturn.ap_IsSuccess == false)
                    {
                        // The first failed child delete stops the walk. Its result is returned,
                        // and this folder and any remaining siblings are not deleted.
                        return ChildDeleteReturn;
                    }
                }
            }

            // The folder itself is deleted last, once every child delete has succeeded.
            return base.am_PermDeleteEntity(InputArgs);
        }

        #endregion
        #endregion
        /// <summary>
        /// Each instance gets its own logger from the factory; am_ProcessRequest uses it to record
        /// failures.
        /// </summary>
        private AB_ILogger logger = AB_LoggerFactory.am_GetLogger();
    }
}

/*
 * Provides SQL data access for SystemWinExt entities through the AB_BusinessObjectDALBaseForSQL
 * base and the ISystemWinExtDALServiceContract service contract. The static constructor builds the
 * entity maps once and merges them into a container that every instance receives through the
 * am_SetParentProperties override. am_OverRideView adds sort columns to a select according to its
 * view code. am_Insert gives each new record the next SystemNumber by reading the current highest
 * one and then calling the base insert. Both steps run under a static lock. Any exception raised
 * inside that lock comes back as an "ER" result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;                                              // Reg. Service
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.SystemWinExtDataAccessLayer
{
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.DataController;
    using NORSAVAN.SystemWinExtDataMaps;
    using NORSAVAN.SystemWinExtDataEntity;

    /// <summary>
    /// The Allowed mode lets the WCF service run whether or not ASP.NET compatibility mode is
    /// switched on in the host.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemWinExtDALForSQL : AB_BusinessObjectDALBaseForSQL<SystemWinExtEntity>, ISystemWinExtDALServiceContract
    {
        /// <summary>
        /// Built once by the static constructor and shared by every instance; instances only read
        /// it through ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static SystemWinExtMaps _SystemWinExtMaps;
        /// <summary>
        /// One lock object for the whole type, so inserts from all instances in this process take
        /// turns, not just calls on the same instance.
        /// </summary>
        private static readonly object _InsertLock = new object();

        // Static Constructor
        static SystemWinExtDALForSQL()
        {
            // The maps must exist before RG_StaticInitialize runs, because the merge reads
            // _SystemWinExtMaps; swapping these two lines would hand null to am_MergeMaps.
            _SystemWinExtMaps = new SystemWinExtMaps();
            RG_StaticInitialize();
        }

// {MethodStaticInitialize}
        private static void RG_StaticInitialize()
        {
            // Merge all Maps
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemWinExtMaps, null);
        }

//[AutoGenOff:Methods]

// {MethodSetParentProperties}
        #region AB_BusinessObjectDALBaseForSQL Overrides

        private void RG_SetParentProperties()		
		{
            // Points the instance at the shared static container rather than building maps per
            // instance.
            ap_DataMapContainer = _DataMapContainer;
        }

        #endregion AB_BusinessObjectDALBaseForSQL Overrides

// {MethodOverRideView}
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // The view code picks which columns are added as ORDER BY entries, in the order they
            // are added; every listed case ends with SystemNumber, so rows that tie on the earlier
            // columns still come back in a fixed order.
            switch (inputArgs.ap_View)
            {
                case "FWSW":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                // For example, "FWSWV01" sorts by ActiveFlag first and then by SystemNumber within
                // each flag value.
                case "FWSWV01":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                // "FWSWV90" yields five ascending keys: ActiveFlag, CreateUser, CreateDate,
                // CreateTime, SystemNumber.
                case "FWSWV90":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.CreateUserProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.CreateDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.CreateTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV91":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.CreateDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.CreateTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV92":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeUserProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV93":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV94":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveChangeUserProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveChangeDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveChangeTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV95":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveChangeDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.ActiveChangeTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                // Unlike the V9x views above it, this one does not start with ActiveFlag, so
                // active and inactive rows are mixed in change date and time order.
                case "FWSWV96":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeDateProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.LastChangeTimeProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                case "FWSWV99":
                    {
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemFlagProperty.ap_PropertyName, Sequence.Asc);
                        inputArgs.ap_Query.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Asc);
                        break;
                    }
                // An unlisted view gets no extra ordering and passes through untouched.
                default:
                    break;
            }
            // The same inputArgs object is returned after being changed in place.
            return inputArgs;
        }

//[AutoGenOff:Methods]

        #region AB_BusinessObjectDALBaseForSQL Overrides
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Adds nothing and simply returns the base connection parameters.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }
        #endregion AB_BusinessObjectDALBaseForSQL Overrides

        #region Override Insert
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // This cast sits before the try, so an input entity of another type throws an
            // InvalidCastException to the caller instead of producing an "ER" result.
            SystemWinExtEntity TempInsertEntity = (SystemWinExtEntity) InputArgs.ap_InputEntity;

            IAB_QueryHandler iAB_QueryHandler = am_GetQueryHandler();

            // IsQuery (Ext) 
            AB_Query TempQuery = new AB_Query("FWSW", SqlOpperation.Query);
            // Sorting SystemNumber descending and keeping only one record returns the row with the
            // highest number currently stored.
            TempQuery.am_AddOrderBy(SystemWinExtEntity.SystemNumberProperty.ap_PropertyName, Sequence.Desc);
            TempQuery.ap_RecordLimt = 1;

            // Translate Query Properties to Db Alias
            am_TranslateQueryPropertiesToDbValues(TempQuery);

            // The try covers the number lookup and the base insert, so failures in either become
            // an error result.
            try
            {
                // The read of the highest number and the insert share one critical section, so two
                // threads in this process cannot both read the same highest value and assign the
                // same next number.
                lock (_InsertLock)
                {
                // The `as` cast gives null if the result set is not of this collection type; the
                // Count check below would then throw, and the catch turns that into an "ER"
                // result.
                ObservableCollection<SystemWinExtEntity> TempSystemEntities =
                    iAB_QueryHandler.am_ExecuteQuery(TempQuery, ap_DataMaps,
                            typeof (SystemWinExtEntity)).ap_ResultSet as ObservableCollection<SystemWinExtEntity>;

                // If the highest stored SystemNumber is 41, the new entity gets 42; an empty table
                // gives 1.
                if (TempSystemEntities.Count > 0)
                    TempInsertEntity.SystemNumber = TempSystemEntities[0].SystemNumber + 1;
                else
                    TempInsertEntity.SystemNumber = 1;

                // Returning from inside the lock still releases it when the method exits.
                return base.am_Insert(InputArgs);
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown; callers see status "ER" with the exception
                // message as the only AB_Message.
                return new AB_InsertReturnArgs("ER", new List<AB_Message> { new AB_Message(e.Message) });
            }
        }
        #endregion

//[AutoGenOff:Methods]
    }
}

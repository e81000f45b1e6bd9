/*
 * Serves SQL reads and commands for group-option entities on top of the generic business-object
 * DAL base. The static constructor merges GroupOptionMaps once into a container that the whole
 * type shares, and am_SetParentProperties hands that same container to every instance. Selects on
 * the FWGR view get an ascending display-sequence order. am_ProcessRequest handles the
 * "GetSequenceNumber" and "REMOVE" commands itself and passes every other command to the base
 * class.
 */
using System.Collections.Generic;

using NORSAVAN.GroupOptionDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;
using NORSAVAN.PasswordSecurity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;


namespace NORSAVAN.GroupOptionDataAccessLayer
    {
     [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class GroupOptionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_GroupOptionEntity>, IGroupOptionDALServiceContract
    {
        //------------------------------------------------------
        // Static Constructor
        //------------------------------------------------------
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when RG_StaticInitialize merges it.
        /// </summary>
        protected static GroupOptionMaps _GroupOptionMaps = new GroupOptionMaps();

        static GroupOptionDALForSQL()
        {
            RG_StaticInitialize();
        }
        /// <summary>
        /// The maps are merged once per type, with null as the second argument, and the result is
        /// kept in the static container that every instance reads.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Static Intialization marker for Data Maps   
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_GroupOptionMaps,  null);
        }

        //---------------------------------------------------
        //   ServiceBasePropertyForwarders
        //---------------------------------------------------

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();

        }

        private void RG_SetParentProperties()
        {
             // Each instance points at the one static container built at type initialization
             // instead of building maps of its own.
             this.ap_DataMapContainer = GroupOptionDALForSQL._DataMapContainer;
        }  

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms lv_ConnectionParms = base.am_SetDatabaseParms();
            return lv_ConnectionParms;
        }

        /// <summary>
        /// Only the view named "FWGR" (GroupOptionTableName) is changed, by adding an order to its
        /// query in place. The same args object is returned, so any other view passes through
        /// untouched.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case GroupOptionMaps.GroupOptionTableName:

                inputArgs.ap_Query.am_AddOrderBy(AB_GroupOptionEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Ascending);
                 break;
           }

            return inputArgs;
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "GetSequenceNumber":
                    return GetSequenceNumber(InputArgs as AB_ProcessRequestInputArgs<AB_GroupOptionEntity>);
                case "REMOVE":
                    // A missing entity gives an error code with no messages. Otherwise the entity
                    // is permanently deleted, a successful delete returns OK with an empty message
                    // list, and only a failed delete forwards its messages.
                    if (InputArgs.ap_InputEntity != null)
                    {

                        AB_PermDeleteInputArgs<AB_GroupOptionEntity> lv_DeleteInputArgs = new AB_PermDeleteInputArgs<AB_GroupOptionEntity>(InputArgs.ap_InputEntity as AB_GroupOptionEntity);
                        AB_PermDeleteReturnArgs lv_DeleteResult = this.am_PermDeleteEntity(lv_DeleteInputArgs);
                        if (lv_DeleteResult.ap_ReturnCode == AB_ReturnArgsBase.cv_OK)
                        {
                            return new AB_ProcessRequestReturnArgs(AB_ReturnArgsBase.cv_OK, new List<AB_Message>());
                        }
                        else
                        {
                            return new AB_ProcessRequestReturnArgs(AB_ReturnArgsBase.cv_ER, lv_DeleteResult.ap_Messages);
                        }
                    }
                    else
                    {
                        return new AB_ProcessRequestReturnArgs(AB_ReturnArgsBase.cv_ER);
                    }
                default:
                    break;
            }

            // Commands not matched above, unknown ones included, fall through to the base handler.
            return base.am_ProcessRequest(InputArgs);
        }

        /// <summary>
        /// Builds an entity holding only OptionID and OptionGroupID and sorts descending by display
        /// sequence, so the highest sequence for that key comes first. It returns the selected
        /// records along with the select's own return code and messages.
        /// </summary>
        private AB_ProcessRequestReturnArgs GetSequenceNumber(AB_ProcessRequestInputArgs<AB_GroupOptionEntity> inputArgs)
        {
            // Build entity based on the keys passed in
            AB_GroupOptionEntity lv_Entity = new AB_GroupOptionEntity() { OptionID = inputArgs.EntityToProcess.OptionID, OptionGroupID = inputArgs.EntityToProcess.OptionGroupID };

            AB_Query lv_Query = lv_Entity.am_BuildDefaultQuery();
            lv_Query.am_AddOrderBy(AB_GroupOptionEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Descending);

            AB_SelectInputArgs<AB_GroupOptionEntity> lv_InputArgs = new AB_SelectInputArgs<AB_GroupOptionEntity>("GetSequenceNumber", AB_SearchMethods.EqualTo, lv_Entity, lv_Query, 1, true);
            // Carries the caller's user ID over to the internal select.
            lv_InputArgs.ap_UserID = inputArgs.ap_UserID;
 
            AB_SelectReturnArgs<AB_GroupOptionEntity> lv_SelectReturn = this.am_Select(lv_InputArgs) as AB_SelectReturnArgs<AB_GroupOptionEntity>;

            return new  AB_ProcessRequestReturnArgs<AB_GroupOptionEntity>(lv_SelectReturn.ap_ReturnCode, lv_SelectReturn.ap_Messages,null,lv_SelectReturn.ap_OutputRecords as ObservableCollection<AB_GroupOptionEntity>);

        }



    }
}

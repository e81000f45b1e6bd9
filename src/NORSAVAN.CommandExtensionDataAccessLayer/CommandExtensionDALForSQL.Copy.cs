/*
 * Provides SQL data access for CommandExtensionEntity. It builds one data-map container for the
 * whole type in its static constructor and gives it to the base class when the base asks for
 * parent properties. Connection settings come from the base class unchanged, and select arguments
 * pass through without changes.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.CommandExtensionDataMaps;
using NORSAVAN.CommandExtensionDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;


namespace NORSAVAN.CommandExtensionDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandExtensionDALForSQL : AB_BusinessObjectDALBaseForSQL<CommandExtensionEntity>
        , ICommandExtensionDALServiceContract
    {

        /// <summary>
        /// Shared by every instance and set once in the static constructor, before any instance is
        /// created.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static CommandExtensionMaps _CommandExtensionMaps = new CommandExtensionMaps();

        # region Constructor
        static CommandExtensionDALForSQL() 
        {
            RG_StaticInitialize();
        }
        # endregion


        private static void RG_StaticInitialize()
        {
            // C# runs the static field initializer for _CommandExtensionMaps before this
            // constructor body, so the maps passed here are already built.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_CommandExtensionMaps, null);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            // Every instance receives the same static container.
            this.ap_DataMapContainer = CommandExtensionDALForSQL._DataMapContainer ;

        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }   

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string inView = inputArgs.ap_View;
            // The "FWCX" case and the default case both do nothing, so every view returns the same
            // inputArgs it was given.
            switch (inView)
            {
                #region FWCX
                case "FWCX":
                break;
                #endregion

                default:
                break;
            }

            


            return inputArgs;
        }

    }
}

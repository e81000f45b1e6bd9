/*
 * Data access for command bar entities, exposed through a WCF service contract. The static
 * constructor builds the command bar maps once and merges them into a container shared by every
 * instance. The am_SetParentProperties override then passes the entity string, service agent name
 * and that container to the base class. The static constructor runs before any instance is
 * created, so the container is always set when the override reads it.
 */
namespace NORSAVAN.CommandBarDataAccessLayer
{
    #region Using Directives...
    using System.ServiceModel;
    using System.ServiceModel.Activation;

    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;

    using NORSAVAN.CommandBarDataMaps;
    #endregion Using Directives...

    /// <summary>
    /// With Allowed, the service can be hosted with ASP.NET compatibility mode either on or off.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_CommandBarEntity>, ICommandBarDALServiceContract
    {
        #region " Variables ... "
        #region VariablesRegion

        /// <summary>
        /// Set once in the static constructor and shared by all instances.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static CommandBarMaps _CommandBarMaps;

        #endregion
        #endregion " Variables... "

        #region " Static Initializer ... "

        #region StaticInitializeRegion
        /// <summary>
        /// Static Constructor - class level data initialization
        /// </summary>
        static CommandBarDALForDALTAVO()
        {
            _CommandBarMaps = new NORSAVAN.CommandBarDataMaps.CommandBarMaps();

            // Only the command bar maps are merged here; null is passed as the second argument.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_CommandBarMaps, null);
        }

        #endregion
        #endregion " Static Initializer... "

        #region " Property Imp ... "
        #region PropertyImlementationRegion

        /// <summary>
        /// Overrides am_SetParentProperties - to provide entity string, service agent name and data maps
        /// </summary>
        protected override void am_SetParentProperties() //AB_BusinessObjectDALBase
        {
            ap_XmlEntityString = "CommandBarRecord";
            // This is a type name held in a string, so a misspelling is not caught at compile
            // time.
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA"; 
            ap_DataMapContainer = _DataMapContainer;
        }

        #endregion
        #endregion " Property Imp... "

        #region " Custom Methods ... "
        #region CustomMethodsRegion
        #endregion
        #endregion " Custom Methods... "

        #region " Standard Methods ... "
        #region StandardMethodsRegion
        #endregion
        #endregion " Standard Methods... "

        #region " Events ... "
        #region EventsRegion
        #endregion
        #endregion " Events... "

        #region " Private Methods ... "
        #region PrivateMethodsRegion
        #endregion
        #endregion " Private Methods... "
    }
}

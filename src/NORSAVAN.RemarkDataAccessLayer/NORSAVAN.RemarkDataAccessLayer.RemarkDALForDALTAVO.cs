using System.ServiceModel;
using System.ServiceModel.Activation;
using NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.AcceleratorShared;
using NORSAVAN.RemarkDataMaps;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.RemarkDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class RemarkDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<RemarkEntity>, IRemarkDALServiceContract
    {
        //3
        /// <summary>
        /// All data maps are contained within this variable to support the DataControler
        /// allowing it to be populated manually, or autoamtically by a inherited class.
        /// </summary>
		protected static AB_DataMapContainer _DataMapContainer;
		protected static NORSAVAN.RemarkDataMaps.RemarkMaps _RemarkMaps;

        //4
        /// <summary>
        /// This routine is designed to setup the objects data maps.  SEE the comments on the DataControler.   The DataControler "Controls" the objects data maps, filters, sort and search methods
        /// The DataContoler is filled automatically by an inherited class.
        /// This routine allows the _DataMapContainer to be instantiated 1 time only, and then assigned to every instance, rather than have the DAL reinstantiate a new DataConroller
        /// and DataMaps every instance.
        /// 
        /// </summary>
        private static void RG_StaticInitialize()
        {
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_RemarkMaps, null);
		}

        //14
        /// <summary>
        /// This routine is designed to set the parent properties (properties within the DAL and DALBase classes)
        /// to support the specific business logic required by the Entity.
        /// </summary>
        private void RG_SetParentProperties()
        {
            base.ap_XmlEntityString = "RemarkFileRecord";
            base.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            base.ap_DataMapContainer = _DataMapContainer;
        }


		//2
        /// <summary>
        /// static constructor is used to support loading static members associated with the entity
        /// this is done to help use resources to create data maps, filters, sorts and search methods one
        /// time rather than reinstantiate another set for each instantiation of the DAL.
        /// It also allows those same resources to be accessed via a single instance of the DAL,
        /// rather than constantly have to create a DAL to reference filters, maps, and sort and search methods.
        /// The static constructors move responisbility of instantiation the static objects to the
        /// object when it is first instantiated, similar to an interface, the compiler looks for, and provides the
        /// code associated with the static constructor when encountered.
        /// </summary>
        static RemarkDALForDALTAVO()
        {
            _RemarkMaps = new RemarkMaps();


            RG_StaticInitialize();
        }



        //5
        /// <summary>
        /// This routine allows the instantiation of the parent objects (DAL & DALBase) properties to support
        /// specific business logic based upon the requirements of the entity.
        /// </summary>
        protected override void am_SetParentProperties()
        {

            RG_SetParentProperties();


        }


        /// <summary>
        /// Class Constructor, all deviating constructor logic is to support each entity i.e. DAL instantiation
        /// to take the responsibility of instantiating the data maps, filters, sorts and search methods first time only.
        /// TThus more efficiently using resource - creation process.
        /// </summary>
        public RemarkDALForDALTAVO()
            : base()
        {

        }

    }
}

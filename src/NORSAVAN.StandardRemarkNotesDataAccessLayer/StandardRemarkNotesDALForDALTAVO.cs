/*
 * Provides the data access class for standard remark note entities on the base class with the
 * DALTAVO suffix. A static constructor builds the remark note maps once per type and merges them
 * into a shared map container. When the base calls the property hook, each instance copies that
 * container, an XML entity name and a service agent interface name into inherited properties. The
 * CRUD overrides add no behaviour of their own.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.StandardRemarkNotesDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class StandardRemarkNotesDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<StandardRemarkNotesEntity>, IStandardRemarkNotesDALServiceContract
    {
        #region Declare Static References
        /// <summary>
        /// Static, so every instance shares one container that the static constructor builds once.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static StandardRemarkNotesMaps _RemarkNotesMaps;
        #endregion
        #region Static Initializer

        /// <summary>
        /// The maps must be created before RG_StaticInitialize runs, because the merge reads
        /// _RemarkNotesMaps; swapping the two lines would pass null into am_MergeMaps.
        /// </summary>
        static StandardRemarkNotesDALForDALTAVO()
        {
            _RemarkNotesMaps = new StandardRemarkNotesMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Only the remark note maps are merged; the second argument is passed as null.
            _DataMapContainer = am_MergeMaps(_RemarkNotesMaps, null);
        }
        #endregion
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        private void RG_SetParentProperties()
        {
            // The interface name on the next line is a plain string, so renaming that interface is
            // not caught at compile time.
            ap_XmlEntityString = "RemarkNotesRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // The instance points at the shared static container rather than building its own.
            ap_DataMapContainer = _DataMapContainer;
        }
    }

    #region Overrides

    public partial class StandardRemarkNotesDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<StandardRemarkNotesEntity>, IStandardRemarkNotesDALServiceContract
    {
        /// <summary>
        /// This override and the others below pass their arguments straight to the base
        /// implementation and return its result unchanged.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            AB_InsertReturnArgs ret = base.am_Insert(InputArgs);
            return ret;
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            AB_FetchReturnArgs ret = base.am_Fetch(FetchInputArgs);

            return ret;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            AB_PermDeleteReturnArgs Ret = base.am_PermDeleteEntity(InputArgs);
            return Ret;
        }

        public override AB_SoftDeleteReturnArgs am_SoftDeleteEntity(AB_SoftDeleteInputArgs InputArgs)
        {
            return base.am_SoftDeleteEntity(InputArgs);
        }
    }

    #endregion
}

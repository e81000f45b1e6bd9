/*
 * Adds an ascending AuthorizationID order to selects on the FWFA view so its rows come back in a
 * stable order, and passes other views through unchanged.
 */
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.FrameworkAuthDataEntity;

namespace NORSAVAN.FrameworkAuthDataAccessLayer
{
    public partial class FrameworkAuthDALForSQL
    {
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            //keeping constant ordering on FWFA
            switch (inputArgs.ap_View)
            {
                case "FWFA":
                    inputArgs.ap_Query.am_AddOrderBy("AuthorizationID", Sequence.Ascending);
                    break;
            }
            return inputArgs;
        }
    }
}

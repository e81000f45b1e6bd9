using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileDetailDataEntity;

namespace NORSAVAN.SpooledFileDetailBusinessProcess
{
    [ServiceContract]
    public interface ISpooledFileDetailBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<SpooledFileDetailEntity>
    {
    }
}

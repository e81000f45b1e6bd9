using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SpooledFileListDataEntity;

namespace NORSAVAN.SpooledFileListBusinessProcess
{
    [ServiceContract]
    public interface ISpooledFileListBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<SpooledFileListEntity>
    {
    }
}

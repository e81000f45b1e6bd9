using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ClassDataEntity;

namespace NORSAVAN.ClassBusinessProcess
{
    [ServiceContract]
    public interface IClassBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<ClassEntity>
    {
    }
}
